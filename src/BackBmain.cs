/*
 * Runs the back button of the options panel: a click plays the panel's closing clip and sound,
 * then chains coroutines that turn off the blur and play the entry clips of the play, options and
 * quit buttons one after another. Each step starts only when the previous wait ends, and every
 * wait lasts as long as the options panel's default clip, read through anim.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BackBmain : MonoBehaviour {

	
	public GameObject playGame;
	public GameObject optGame;
	public GameObject quitGame;
	public GameObject soundBut;
	public GameObject optionsMain;
	
	public GameObject blurEffectObj;
	
	public Animation anim;
	
	
	public virtual void  Start (){
		anim = optionsMain.GetComponent<Animation>();
	}
	
	
	
	public virtual void  Update (){
		
	}
	
	
	
	public virtual void  OnMouseDown (){
		StartCoroutine(HideOpt());
	}
	
	
	public virtual IEnumerator  HideOpt (){
		optionsMain.GetComponent<Animation>().Play("om1");
		optionsMain.GetComponent<AudioSource>().Play();
		
		// Waits on anim's default clip, not on om1 itself, so Start must have run before the first
		// click.
		yield return new WaitForSeconds (anim.clip.length);
		print("Animation Done");
		
		StartCoroutine(ShowPlay());
	}
	
	public virtual IEnumerator  ShowPlay (){
		blurEffectObj.SetActive(false);
		optionsMain.SetActive(true);
		
		playGame.GetComponent<Animation>().Play("m2");
		
		yield return new WaitForSeconds (anim.clip.length);
		print("Animation 2 Done");
		
		StartCoroutine(ShowOpt());
	}
	
	public virtual IEnumerator  ShowQuit (){
		quitGame.GetComponent<Animation>().Play("q2");
		
		yield return new WaitForSeconds (anim.clip.length);
		print("Animation 3 Done");
		
	}
	
	public virtual IEnumerator  ShowOpt (){
		optGame.GetComponent<Animation>().Play("o2");
		
		yield return new WaitForSeconds (anim.clip.length);
		print("Animation 4 Done");
		
		StartCoroutine(ShowQuit());
	}



	
	
}
