/*
 * Sound button that only mirrors and flips the Sounds pref and the button texture. It changes no
 * volume itself.
 */
using UnityEngine;
[System.Serializable]
public class mSounds : MonoBehaviour{
    public Texture2D soundTextEn;
    public Texture2D soundTextDis;
    public GUITexture soundGUI;
    public object enableSounds;

     public AudioSource sounds;
     
     
     public void Start () {

     
     }
	
    public void Update () {  

      enableSounds=PlayerPrefs.GetInt ("Sounds") ;
      // The static Equals compares the boxed int with a boxed 1, so only the value 1 shows the
      // enabled texture.
      if (Equals(enableSounds, 1)){
      
        soundGUI.GetComponent<GUITexture>().texture=soundTextEn;
        }
      else{
      
        soundGUI.GetComponent<GUITexture>().texture=soundTextDis;
		}
	}
	
    
	 public void OnMouseDown () {
 
	  // Convert.ToBoolean treats any nonzero int as true, so a click stores 0 for any nonzero
	  // value and 1 only when the value is 0.
	  if (System.Convert.ToBoolean(enableSounds)){
         soundGUI.GetComponent<GUITexture>().texture=soundTextDis;
		PlayerPrefs.SetInt ("Sounds",0) ;
		} 
	    else
		{
		 soundGUI.GetComponent<GUITexture>().texture=soundTextEn;
         PlayerPrefs.SetInt ("Sounds",1);}
     }
}
