/*
 * Button that selects game mode 0. Each frame it reads GameMode and shows DDTextDis while mode 1
 * is stored, and DDTextEn otherwise.
 */
using UnityEngine;

[System.Serializable]
public class ab : MonoBehaviour {
public int GameMode;
 public Texture2D DDTextEn;
 
    public Texture2D DDTextDis;

    public GameObject soundBut;
    public void Start () {

       
     }

    
     public void Update () {
     // GetInt returns 0 for a missing key, so with no stored mode this button shows as enabled.
     GameMode=PlayerPrefs.GetInt ("GameMode") ;
      if (GameMode==1){
      
     gameObject.GetComponent<GUITexture>().texture=DDTextDis;
        
        }
      else{
      
        gameObject.GetComponent<GUITexture>().texture=DDTextEn;
		
		}
     }
     
     
     public void OnMouseDown () {
           
            soundBut.GetComponent<AudioSource>().Play();
            // Uses the value cached by the last Update, so a click while already in mode 0 only
            // plays the sound.
            if (GameMode==1)PlayerPrefs.SetInt("GameMode",0);
     	}
}
