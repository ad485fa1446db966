/*
 * Quality button for the Good level. Update shows the enabled texture only while Good is the
 * current level.
 */
using UnityEngine;
[System.Serializable]
public class but_good : MonoBehaviour{
    public Texture2D qualGoodEn;
    public Texture2D qualGoodDis;
    public GUITexture GoodGUI;

    
     public void Start () {
     }

    
    public void Update () {  

 if (QualitySettings.currentLevel!=QualityLevel.Good){

        GoodGUI.GetComponent<GUITexture>().texture=qualGoodDis;
		}
		else{
		GoodGUI.GetComponent<GUITexture>().texture=qualGoodEn;}
	}
   
     
	 public void OnMouseDown () {
      // The texture is set here too, so the change shows in the click frame rather than on the
      // next Update.
      QualitySettings.currentLevel=QualityLevel.Good;
	  
	  GoodGUI.GetComponent<GUITexture>().texture=qualGoodEn;
     }
}
