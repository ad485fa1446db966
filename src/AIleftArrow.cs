/*
 * Steps the shared ChessStr setting down by one on each click, wrapping from 1 to 6, and plays the
 * click sound.
 */
using System;
[System.Serializable]
public class AIleftArrow : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject soundBut;

    public int chess_str;
    public virtual void Start() {
        chess_str = UnityEngine.PlayerPrefs.GetInt("ChessStr");
    }
    public virtual void Update() {
        // Re-read every frame so a change written by the right arrow is picked up before the next
        // click.
        chess_str = UnityEngine.PlayerPrefs.GetInt("ChessStr");
    }
    public virtual void OnMouseDown() {
        soundBut.GetComponent<UnityEngine.AudioSource>().Play();
        // Below 2 wraps to 6, so 3 becomes 2 and an unset 0 becomes 6.
        if (chess_str > 1) chess_str--; else chess_str = 6;
        UnityEngine.PlayerPrefs.SetInt("ChessStr", chess_str);
    }
}
