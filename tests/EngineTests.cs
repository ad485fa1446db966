/*
 * Checks the link to the Crafty engine in Chess_2D against real files. Each test makes its own
 * temporary working folder, links the engine files into it or not, starts the board and puts a
 * Recorder on Script2 to catch the CraftyAccess and EngineAnswer messages, then sends requests to
 * the Crafty object.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Stands in for the board's receiver on Script2, which is not part of this project.</summary>
public class Recorder : MonoBehaviour
{
    public string access, answer;
    public void CraftyAccess(string value) => access = value;
    public void EngineAnswer(string value) => answer = value;
}

public class EngineTests
{
    /// <summary>
    /// White has played e2 to e4 and Black is to move, so a legal answer is one of Black's twenty
    /// first moves listed below.
    /// </summary>
    const string Fen = "rnbqkbnr/pppppppp/8/8/4P3/8/PPPP1PPP/RNBQKBNR b KQkq e3 0 1";
    static readonly string[] BlackReplies =
    {
        "a6", "a5", "b6", "b5", "c6", "c5", "d6", "d5", "e6", "e5", "f6", "f5", "g6", "g5", "h6", "h5", "Na6", "Nc6", "Nf6", "Nh6",
    };

    /// <summary>Starts Chess_2D in a new working folder, with the engine folder linked into it or not.</summary>
    static Recorder Board(bool linked)
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        if (linked) EngineFolder.Link(folder);
        Directory.SetCurrentDirectory(folder);
        Player.Begin("Chess_2D", Scenes.Build);
        // Added before any frame runs, so the Recorder is already there for the messages the
        // board's scripts send from Start.
        var recorder = GameObject.Find("Script2").AddComponent<Recorder>();
        Player.Wait(0);
        return recorder;
    }

    [Fact]
    public void EngineAnswersThePositionWithALegalMove()
    {
        var script2 = Board(linked: true);
        Assert.Equal("YES", script2.access);
        var crafty = GameObject.Find("Crafty");
        crafty.SendMessage("SetDeepLevel", "4");
        crafty.SendMessage("SetRequestFEN", Fen);
        Player.Wait(0.1f);
        var input = File.ReadAllText("crafty_engine\\input.txt");
        // After SetDeepLevel 4 the input holds the st line with 6, setboard with the FEN, then go;
        // Contains allows other lines around them.
        Assert.Contains("st  6\nsetboard " + Fen + "\ngo\n", input);
        while (script2.answer == null && Time.time < 60) Player.Wait(0.5f);
        var move = crafty.GetComponent<TextMesh>().text;
        Assert.Contains(move, BlackReplies);
        Assert.Equal("Crafty: " + move, script2.answer);
    }

    [Fact]
    public void WithoutTheEngineFolderStartSaysNoAndARequestStartsNothing()
    {
        var script2 = Board(linked: false);
        Assert.Equal("NO", script2.access);
        GameObject.Find("Crafty").SendMessage("SetRequestFEN", Fen);
        Player.Wait(0.3f);
        Assert.Empty(Directory.GetFiles("."));
        Assert.Null(script2.answer);
    }

    [Fact]
    public void AnEngineThatCannotStartTurnsTheLinkOff()
    {
        var script2 = Board(linked: true);
        // Deleting first removes only the link, so the empty file is written in the working folder
        // and not through the link into the engine copy beside the program.
        File.Delete("crafty_engine\\crafty-22.0-win32.exe");
        File.WriteAllText("crafty_engine\\crafty-22.0-win32.exe", string.Empty);
        GameObject.Find("Crafty").SendMessage("SetRequestFEN", Fen);
        Player.Wait(1f);
        Assert.True(File.Exists("crafty_engine\\return0.txt"));
        Assert.Equal("NO", script2.access);
        Assert.False(GameObject.Find("Crafty").GetComponent<CraftyCall>().CraftyAccessible);
    }
}
