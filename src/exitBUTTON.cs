/*
 * Opens the exit confirmation on click or Escape, hiding the menus that belong to the current
 * GameState.
 */
using System;
[System.Serializable]
public class exitBUTTON : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject soundBut;

    public UnityEngine.GameObject blurEffectObj;

    public int GameState;

    public UnityEngine.GameObject guiPLMen;

    public UnityEngine.GameObject Menu2;

    public UnityEngine.GameObject ExitMenu;

    public UnityEngine.GameObject imgSlider;
    public virtual void Start() {
    }
    public virtual void Update() {
        // Re-read every frame so clicks and Escape act on the state another script last stored.
        GameState = UnityEngine.PlayerPrefs.GetInt("GameState");
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape)) pauseGame();
    }
    public virtual void OnMouseDown() {
        soundBut.GetComponent<UnityEngine.AudioSource>().Play();
        // ExitMenu is shown in every handled state; state 1 also hides imgSlider.
        if (GameState == 0) {
            guiPLMen.SetActive(false);
            ExitMenu.SetActive(true);
        } else if (GameState == 1) {
            Menu2.SetActive(false);
            imgSlider.SetActive(false);
            guiPLMen.SetActive(false);
            ExitMenu.SetActive(true);
        } else if (GameState == 2) {
            // Only the click path in state 2 turns on the main camera's Blur component.
            UnityEngine.Camera.main.GetComponent<Blur>().enabled = true;
            Menu2.SetActive(false);
            guiPLMen.SetActive(false);
            ExitMenu.SetActive(true);
        }
    }
    /// <summary>
    /// Handles states 0 and 1 only; in state 2 or any other value Escape just plays the sound.
    /// </summary>
    public virtual void pauseGame() {
        soundBut.GetComponent<UnityEngine.AudioSource>().Play();
        if (GameState == 0) {
            guiPLMen.SetActive(false);
            ExitMenu.SetActive(true);
        } else if (GameState == 1) {
            Menu2.SetActive(false);
            imgSlider.SetActive(false);
            guiPLMen.SetActive(false);
            ExitMenu.SetActive(true);
        }
    }
}
