/*
 * Runs an external chess engine on a board position through a per-frame state machine in Update.
 * Other scripts supply a FEN through SetRequestFEN and a strength through SetDeepLevel. Update
 * writes an input file, starts a helper executable, waits for marker files and reads the move from
 * a game file. Failures and 60-second stalls switch the engine off, and availability and answers
 * go by message to the object named Script2.
 */
using System;
using System.IO;
using UnityEngine;
[System.Serializable]
public class CraftyCall : UnityEngine.MonoBehaviour {
    public string Name;

    public bool CraftyAccessible;

    public string CraftyFile;

    public string CraftyPath;

    public string CraftyExe;

    public string Request_FEN;

    public string Answer;

    /// <summary>
    /// 0 idle, 8 request queued, 15 helper started, 22 first marker seen, 27 answer ready to read.
    /// </summary>
    public int CraftyStatus;

    public int CraftyStN;

    public float CraftyTimeout;

    public System.Diagnostics.Process pCrafty;
    public CraftyCall() {
        Name = "Crafty chess engine linking script";
        CraftyFile = string.Empty;
        CraftyPath = string.Empty;
        CraftyExe = string.Empty;
        Request_FEN = string.Empty;
        Answer = string.Empty;
        CraftyStN = 3;
        pCrafty = new System.Diagnostics.Process();
    }
    public virtual void Start() {
        CraftyAccessible = false;
        // Only Windows players and the Windows editor look for the engine; elsewhere it stays
        // inaccessible and reports NO.
        if (Application.platform.ToString().IndexOf("Windows") >= 0 && Application.platform.ToString().IndexOf("Web") < 0) {
            var tp = Application.dataPath;
            // In the editor the engine folder sits beside Assets under standalone\Windows; in a
            // built player the empty prefix makes the path relative to the working directory.
            if (Application.platform.ToString().IndexOf("WindowsEditor") < 0) tp = string.Empty; else tp = tp.Substring(0, tp.LastIndexOf("Assets")) + "standalone\\Windows\\";
            CraftyFile = tp + "crafty_engine\\crafty-22.0-win32.exe";
            CraftyAccessible = File.Exists(CraftyFile);
            if (CraftyAccessible) {
                var idx = CraftyFile.LastIndexOf("\\");
                // CraftyPath keeps the trailing backslash so file names can be appended directly;
                // CraftyExe is the bare file name handed to the helper.
                CraftyPath = idx >= 0 ? CraftyFile.Substring(0, idx + 1) : string.Empty;
                CraftyExe = CraftyPath.Length >= CraftyFile.Length ? CraftyFile : CraftyFile.Substring(CraftyPath.Length);
                pCrafty = null;
            }
        }
        LetNow3D();
    }
    public virtual void Update() {
        if (CraftyAccessible) {
            // A request queued at 10 s is abandoned at 70.5 s, since 70.5 - 10 = 60.5 exceeds 60.
            if (CraftyStatus > 0 && !(Time.time - CraftyTimeout <= 60)) {
                CraftyAccessible = false;
                LetNow3D();
            }
            if (CraftyStatus == 0 && Request_FEN.Length > 0) {
                // Old marker and input files are removed first so leftovers from an earlier run
                // cannot be taken for this answer.
                if (File.Exists(CraftyPath + "return0.txt")) File.Delete(CraftyPath + "return0.txt");
                if (File.Exists(CraftyPath + "return1.txt")) File.Delete(CraftyPath + "return1.txt");
                if (File.Exists(CraftyPath + "return2.txt")) File.Delete(CraftyPath + "return2.txt");
                if (File.Exists(CraftyPath + "input.txt")) File.Delete(CraftyPath + "input.txt");
                CraftyStatus = 8;
                CraftyTimeout = Time.time;
            }
            if (CraftyStatus == 8) {
                // input.txt starts as a copy of Crafty.ini, with the request commands appended
                // after it.
                File.Copy(CraftyPath + "Crafty.ini", CraftyPath + "input.txt", true);
                var fp = new StreamWriter(CraftyPath + "input.txt", true);
                if (fp == null) {
                    CraftyAccessible = false;
                    LetNow3D();
                } else {
                    fp.Write("st  " + CraftyStN.ToString() + "\n");
                    fp.Write("setboard " + Request_FEN + "\n");
                    fp.Write("go\n");
                    fp.Close();
                    pCrafty = new System.Diagnostics.Process();
                    pCrafty.StartInfo.CreateNoWindow = true;
                    pCrafty.StartInfo.FileName = CraftyPath + "CraftyCall.exe";
                    pCrafty.StartInfo.Arguments = CraftyExe;
                    pCrafty.StartInfo.UseShellExecute = false;
                    pCrafty.Start();
                    if (pCrafty == null) {
                        CraftyAccessible = false;
                        LetNow3D();
                    } else CraftyStatus = 15;
                }
                // Cleared so the same position is not queued again when the status returns to 0.
                Request_FEN = string.Empty;
                Answer = string.Empty;
            }
            // return0.txt disables the engine; return1.txt and then return2.txt mark progress
            // toward a finished answer.
            if (CraftyStatus == 15) if (File.Exists(CraftyPath + "return0.txt")) {
                    CraftyAccessible = false;
                    LetNow3D();
                } else if (File.Exists(CraftyPath + "return1.txt")) CraftyStatus = 22;
            if (CraftyStatus == 22 && File.Exists(CraftyPath + "return2.txt")) CraftyStatus = 27;
            if (CraftyStatus == 27) {
                var fp = new StreamReader(CraftyPath + "game.001");
                if (fp == null) {
                    CraftyAccessible = false;
                    LetNow3D();
                } else {
                    var line = string.Empty;
                    // Keeps the last non-empty line read before the first empty line or the end of
                    // the file.
                    for (; ; ) {
                        line = fp.ReadLine();
                        if (line == null || line.Length == 0) {
                            break;
                        }
                        Answer = line;
                    }
                    fp.Close();
                    Answer = Answer.Replace(" ", string.Empty);
                    if (Answer.Length > 0) {
                        GetComponent<TextMesh>().text = Answer;
                        GameObject.Find("Script2").SendMessage("EngineAnswer", "Crafty: " + Answer);
                    }
                }
                CraftyStatus = 0;
            }
        } else CraftyStatus = 0;
        // The process is released, neither waited on nor stopped, and the reference dropped.
        if (CraftyStatus == 0 && pCrafty != null) {
            pCrafty.Dispose();
            pCrafty = null;
        }
    }
    public virtual void LetNow3D() {
        GameObject.Find("Script2").SendMessage("CraftyAccess", (!CraftyAccessible ? "NO" : "YES"));
    }
    public virtual void SetDeepLevel(string strength) {
        // Maps strength 1 to 3 and 6 to 8; a non-numeric string throws.
        CraftyStN = 3 + (Convert.ToInt32(strength) - 1);
    }
    public virtual void SetRequestFEN(string FENs) {
        Request_FEN = FENs;
    }
}
