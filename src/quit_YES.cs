/*
 * Confirms exit on click: GameState 2 loads the Menu_free scene, and any other state quits the
 * application.
 */
using System;
[System.Serializable]
public class quit_YES : UnityEngine.MonoBehaviour {
    public int GameState;

    public UnityEngine.GameObject soundBut;
    public virtual void Start() {
    }
    public virtual void Update() {
        GameState = UnityEngine.PlayerPrefs.GetInt("GameState");
    }
    public virtual void OnMouseDown() {
        soundBut.GetComponent<UnityEngine.AudioSource>().Play();
        if (GameState == 2) UnityEngine.Application.LoadLevel("Menu_free"); else {
            UnityEngine.Application.Quit();
            // Application.Quit does nothing in the editor, so the log shows the click was handled.
            UnityEngine.Debug.Log("Quit App", gameObject);
        }
    }
}
