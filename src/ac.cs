/*
 * Button that selects game mode 1. It mirrors ab, showing DDTextDis while mode 0 is stored, which
 * includes a missing key.
 */
using UnityEngine;

[System.Serializable]
public class ac : MonoBehaviour {
public int GameMode;
 public Texture2D DDTextEn;
 
    public Texture2D DDTextDis;

    public GameObject soundBut;
    public void Start () {

       
     }

    
     public void Update () {
     // GetInt returns 0 when GameMode was never saved, so this button then shows its disabled
     // texture.
     GameMode=PlayerPrefs.GetInt ("GameMode") ;
      if (GameMode==0){
      
     gameObject.GetComponent<GUITexture>().texture=DDTextDis;
        
        }
      else{
      
        gameObject.GetComponent<GUITexture>().texture=DDTextEn;
		
		}
     }
     
     
     public void OnMouseDown () {
           
            soundBut.GetComponent<AudioSource>().Play();
            // A click while already in mode 1 only plays the sound.
            if (GameMode==0)PlayerPrefs.SetInt("GameMode",1);
     	}
}
