/*
 * Closes the exit confirmation on click and restores the menus for the current GameState, undoing
 * what the exit button hid.
 */
using System;
[System.Serializable]
public class quit_NO : UnityEngine.MonoBehaviour {
    public int GameState;

    public UnityEngine.GameObject Menu2;

    public UnityEngine.GameObject guiPLMen;

    public UnityEngine.GameObject soundBut;

    public UnityEngine.GameObject blurEffectObj;

    public UnityEngine.GameObject ExitMenu;

    public UnityEngine.GameObject imgSlider;
    public virtual void Start() {
    }
    public virtual void Update() {
        GameState = UnityEngine.PlayerPrefs.GetInt("GameState");
    }
    public virtual void OnMouseDown() {
        soundBut.GetComponent<UnityEngine.AudioSource>().Play();
        // In state 0 Menu2 is hidden rather than restored, and guiPLMen is shown again.
        if (GameState == 0) {
            Menu2.SetActive(false);
            guiPLMen.SetActive(true);
            ExitMenu.SetActive(false);
        } else if (GameState == 1) {
            // State 1 also brings back imgSlider, which the exit button hides in that state.
            imgSlider.SetActive(true);
            ExitMenu.SetActive(false);
            Menu2.SetActive(true);
            guiPLMen.SetActive(true);
        } else if (GameState == 2) {
            ExitMenu.SetActive(false);
            Menu2.SetActive(true);
            guiPLMen.SetActive(true);
        }
    }
}
