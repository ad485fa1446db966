/*
 * Music switch. Start caches the AudioSource of the object named Music, and each frame the Music
 * pref mutes or unmutes it and picks the button texture.
 */
using UnityEngine;

[System.Serializable]
public class mMusic : MonoBehaviour{
    public Texture2D musicTextEn;
    public Texture2D musicTextDis;
    public GUITexture musicGUI;
	public int enableMusic;

     public AudioSource music;
     
	  public void Start () {
     
	  // The lookup runs once, so the Music object has to be active when this script starts.
	  music = GameObject.Find("Music").GetComponent<AudioSource>();
     
     }

    
    public void Update () {                     
    
    // A missing key reads as 0, so music stays muted until a click stores 1.
    enableMusic=PlayerPrefs.GetInt ("Music") ;
      if (enableMusic==1){
      
        music.GetComponent<AudioSource>().mute=false;
        musicGUI.GetComponent<GUITexture>().texture=musicTextEn;
        }
      else{
      
        music.GetComponent<AudioSource>().mute=true;
        musicGUI.GetComponent<GUITexture>().texture=musicTextDis;
		
		}}
    
       
	 public void OnMouseDown () {

          // Branches on the value from the last Update and sets the texture here, so it changes in
          // the click frame.
          if (enableMusic==1){
		musicGUI.GetComponent<GUITexture>().texture=musicTextDis;
		PlayerPrefs.SetInt ("Music",0) ;
		} 
	    else
		{musicGUI.GetComponent<GUITexture>().texture=musicTextEn;
		PlayerPrefs.SetInt ("Music",1);}
     }
}
