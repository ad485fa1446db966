/*
 * Quality button for the Fantastic level. Update shows the enabled texture only while that level
 * is current.
 */
using UnityEngine;
[System.Serializable]
public class but_fant : MonoBehaviour{
    public Texture2D qualFantEn;
    public Texture2D qualFantDis;
    public GUITexture FantGUI;

    
     public void Start () {
     }

    
    public void Update () {  

 if (QualitySettings.currentLevel!=QualityLevel.Fantastic){

        FantGUI.GetComponent<GUITexture>().texture=qualFantDis;
		}
		else{
		FantGUI.GetComponent<GUITexture>().texture=qualFantEn;}
	}
   
     
	 public void OnMouseDown () {
      // The texture is also set here, so it changes in the click frame instead of waiting for the
      // next Update.
      QualitySettings.currentLevel=QualityLevel.Fantastic;
	  
	  FantGUI.GetComponent<GUITexture>().texture=qualFantEn;
     }
}
