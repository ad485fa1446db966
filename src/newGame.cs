/*
 * New-game button for the pause menu. A click resumes through the PauseScript found on
 * pauseButton, stores NewGameFlag, hides the menu objects and disables the main camera's Blur.
 */
using UnityEngine;

[System.Serializable]
public class newGame : MonoBehaviour{
public bool NewGameFlag = true;

    public GameObject resGame;
    public GameObject optGame;
    public GameObject quitGame;
    public GameObject bb;
    public PauseScript pauseScript;
    public GameObject blurImg;
     public void Start () {

       pauseScript=GameObject.Find ("pauseButton").GetComponent<PauseScript>();
       
     }

    
     public void Update () {
     }
     
     
      public void OnMouseDown () {
            // Resume runs first, so the flag is written and the menu hidden after the pause ends.
            pauseScript.Resume();
            // Stored as 1 for true and 0 for false; the field itself is never changed here.
            PlayerPrefs.SetInt ("NewGameFlag", NewGameFlag ? 1 : 0) ;
            resGame.SetActive(false);
            optGame.SetActive(false);
            quitGame.SetActive(false);
            bb.SetActive(false);
            Camera.main.GetComponent<Blur>().enabled = false;
            
     }

}
