/*
 * Quality button for the Fast level. Update shows the enabled texture only while Fast is the
 * current level.
 */
using UnityEngine;
[System.Serializable]
public class but_fast : MonoBehaviour{
    public Texture2D qualFastEn;
    public Texture2D qualFastDis;
    public GUITexture fastGUI;

    
     public void Start () {
     }

    
    public void Update () {  

 if (QualitySettings.currentLevel!=QualityLevel.Fast){

        fastGUI.GetComponent<GUITexture>().texture=qualFastDis;
		}
		else{
		fastGUI.GetComponent<GUITexture>().texture=qualFastEn;}
	}
   
     
	 public void OnMouseDown () {
      // The texture is set here as well, so the button lights up in the same frame as the click.
      QualitySettings.currentLevel=QualityLevel.Fast;
	  
	  fastGUI.GetComponent<GUITexture>().texture=qualFastEn;
     }
}
