/*
 * Resume button for the pause menu. Start fetches the PauseScript on the object named pauseButton.
 * A click resumes through it, hides the four menu objects and turns off the Blur component on the
 * main camera.
 */
using UnityEngine;

[System.Serializable]
public class mainResume : MonoBehaviour{

    public GameObject resGame;
    public GameObject optGame;
    public GameObject quitGame;
    public PauseScript pauseScript;
     public GameObject newGame;
    public GameObject blurImg;

     public void Start () {

       // Runs in Start, so pauseButton must be active in the scene by then.
       pauseScript=GameObject.Find ("pauseButton").GetComponent<PauseScript>();
       
     }

    
     public void Update () {
     }
     
     
      public void OnMouseDown () {
            pauseScript.Resume();
            resGame.SetActive(false);
            optGame.SetActive(false);
            quitGame.SetActive(false);
            newGame.SetActive(false);
            Camera.main.GetComponent<Blur>().enabled = false;
            
     }

}
