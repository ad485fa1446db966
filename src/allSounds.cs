/*
 * Global sound switch. Each frame it reads the Sounds pref, sets the listener volume and swaps the
 * button texture. A click only flips the pref, and the next Update applies the change.
 */
using UnityEngine;
[System.Serializable]
public class allSounds : MonoBehaviour{
    public Texture2D soundTextEn;
    public Texture2D soundTextDis;
    public GUITexture soundGUI;
    public object musicEn;
    public object soundsEn;
    public bool audioEn = true;

     public AudioSource music;
    public AudioSource sounds;
    
     public void Start () {
     
     // Overwrites any saved value, so sound is on whenever this object starts.
     PlayerPrefs.SetInt ("Sounds",1) ;
     
     }

    
    public void Update () {
     // The int is boxed into an object, and the static Equals compares it with a boxed 1, so only
     // the value 1 counts as on.
     soundsEn=PlayerPrefs.GetInt ("Sounds") ;
      if (Equals(soundsEn, 1)){
      

        // Sets the listener volume to full (1) when sound is on and 0 when it is off.
        AudioListener.volume=1f;
        soundGUI.GetComponent<GUITexture>().texture=soundTextEn;
        }
      else{
     
		AudioListener.volume=0f;
        soundGUI.GetComponent<GUITexture>().texture=soundTextDis;
		}
    }
    
     
	 public void OnMouseDown () {
     

	  
	    if (Equals(soundsEn, 1)){
		PlayerPrefs.SetInt ("Sounds",0) ;
		} 
	    else
		{
		PlayerPrefs.SetInt ("Sounds",1);}

     }
}
