/*
 * Runs the main menu's options button. A click stores GameState 1, plays the button sound and the
 * optoff clip, then chains coroutines that play the play and quit buttons' default clips, turn on
 * the blur, and finally show the options panel with its om clip and sound. Each wait lasts as long
 * as this object's own default clip, whatever the other clips' lengths.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MainOpt : MonoBehaviour {
	
	public GameObject playGame;
	public GameObject optGame;
	public GameObject quitGame;
	public GameObject soundBut;
	public GameObject optionsMain;
	
	public GameObject blurEffectObj;
	
	public Animation anim;
	
	
	public virtual void  Start (){
		// The menu opens in state 0, as MainPlay's Start sets it, whichever Start runs last; only a
		// click sets 1.
		PlayerPrefs.SetInt("GameState", 0);
		
		anim = GetComponent<Animation>();
		
	}
	
	
	
	public virtual void  Update (){
		
	}
	
	
	
	public virtual void  OnMouseDown (){
		// State 1 makes MainPlay's next click load a level instead of opening the mode menu.
		PlayerPrefs.SetInt("GameState", 1);
		StartCoroutine(PlayFunc());
	}
	
	
	public virtual IEnumerator  PlayFunc (){
		soundBut.GetComponent<AudioSource>().Play();
		anim.Play("optoff");
		
		yield return new WaitForSeconds (anim.clip.length);
		print("Animation Done");
		
		StartCoroutine(OptHide());
	}
	
	public virtual IEnumerator  OptHide (){
		
		
		playGame.GetComponent<Animation>().Play();
		
		yield return new WaitForSeconds (anim.clip.length);
		print("Animation 2 Done");
		
		StartCoroutine(QuitHide());
	}
	
	public virtual IEnumerator  QuitHide (){
		quitGame.GetComponent<Animation>().Play();

		yield return new WaitForSeconds (anim.clip.length);
		print("Animation 3 Done");
		
		blurEffectObj.SetActive(true);
		StartCoroutine(ShowOpt());
	}
	
	public virtual IEnumerator  ShowOpt (){
		optionsMain.SetActive(true);
		optionsMain.GetComponent<Animation>().Play("om");
		optionsMain.GetComponent<AudioSource>().Play();
		
		yield return new WaitForSeconds (anim.clip.length);
		print("Animation 4 Done");
	}
	
	
}
