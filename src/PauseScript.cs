/*
 * Pauses the game from either a click or the Escape key, sharing the GameState preference with
 * other scripts: 1 means playing and 2 paused. Both entry points show the pause menu objects and
 * enable the main camera's Blur component only when not already paused, then store 2; Resume
 * stores 1 again.
 */
using UnityEngine;

[System.Serializable]
public class PauseScript : MonoBehaviour {
	
	public GameObject resGame;
	public GameObject optGame;
	public GameObject quitGame;
	public GameObject newGame;
	public GameObject soundBut;
	public GameObject pauseBut;
	
	public GameObject blurImg;
	
	public GameObject Cam;
	
	public int pauseState;
	
	public virtual void  Awake (){
	}
	
	
	
	public virtual void  Start (){
		PlayerPrefs.SetInt("GameState", 1);
	}
	
	
	public virtual void loadAd(){
	}
	
	public virtual void  Update (){
		// Refreshed before the Escape check, so pauseGame sees a Resume made earlier in this frame.
		pauseState = PlayerPrefs.GetInt("GameState");
		if(Input.GetKeyDown(KeyCode.Escape))
			pauseGame();
			
	}
	
	
	public virtual void  OnMouseDown (){
		// The guard means pausing while already paused leaves the menu as it is and only rewrites
		// state 2.
		if(pauseState!=2){
			loadAd();
			resGame.SetActive(true);
			optGame.SetActive(true);
			quitGame.SetActive(true);
			soundBut.SetActive(true);
			pauseBut.SetActive(true);
			newGame.SetActive(true);
			
			Camera.main.GetComponent<Blur>().enabled = true;
		}
		PlayerPrefs.SetInt("GameState", 2);
	}
	
	
	public virtual void  pauseGame (){
			if(pauseState!=2){
			loadAd();
			resGame.SetActive(true);
			optGame.SetActive(true);
			quitGame.SetActive(true);
			soundBut.SetActive(true);
			pauseBut.SetActive(true);
			newGame.SetActive(true);
			
			Camera.main.GetComponent<Blur>().enabled = true;
		}
		PlayerPrefs.SetInt("GameState", 2);
	}
	
	public virtual void  Resume (){
		
		PlayerPrefs.SetInt("GameState", 1);
		
	}
	
	
}
