/*
 * Each frame shows the levels texture indexed by the stored ChessStr, so indices 0 through 6 must
 * exist.
 */
using System;
[System.Serializable]
public class aiLVL : UnityEngine.MonoBehaviour {
    public UnityEngine.Texture2D[] levels;

    public int chess_str;
    public virtual void Start() {
    }
    public virtual void Update() {
        chess_str = UnityEngine.PlayerPrefs.GetInt("ChessStr");
        GetComponent<UnityEngine.GUITexture>().texture = levels[chess_str];
    }
}
