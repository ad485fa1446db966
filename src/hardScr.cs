/*
 * Hard button of the strength selector: a click stores ChessStr 3 and lights only this button.
 * Start also restores all three buttons' textures from the stored value.
 */
using UnityEngine;

[System.Serializable]
public class hardScr : MonoBehaviour {
	
	public  int chess_strength;
	public GameObject easyBut;
	public GameObject normBut;
	public Texture2D easyOn;
	public Texture2D easyOff;
	
	public Texture2D normOn;
	public Texture2D normOff;
		
	public Texture2D hardOn;
	public Texture2D hardOff;
	
	
	
	public virtual void  Start (){
		
		// GetInt returns 0 for a missing key, so on a first run the easy button shows as on.
		chess_strength = PlayerPrefs.GetInt("ChessStr");
		
		if( chess_strength ==0){
			GetComponent<GUITexture>().texture = hardOff;
			easyBut.GetComponent<GUITexture>().texture = easyOn;
			normBut.GetComponent<GUITexture>().texture = normOff;
		}
		if( chess_strength ==1){
			GetComponent<GUITexture>().texture = hardOff;
			easyBut.GetComponent<GUITexture>().texture = easyOff;
			normBut.GetComponent<GUITexture>().texture = normOn;
		}
		// Hard is stored as 3, not 2; a value of 2 or any other unmatched value leaves all
		// textures as set in the scene.
		if( chess_strength ==3){
			GetComponent<GUITexture>().texture = hardOn;
			easyBut.GetComponent<GUITexture>().texture = easyOff;
			normBut.GetComponent<GUITexture>().texture = normOff;
		}
		
	}
	
	
	
	public virtual void  Update (){
		chess_strength = PlayerPrefs.GetInt("ChessStr");
	}
	
	
	
	public virtual void  OnMouseDown (){
		
			PlayerPrefs.SetInt("ChessStr", 3); 
			
			GetComponent<GUITexture>().texture = hardOn;
			easyBut.GetComponent<GUITexture>().texture = easyOff;
			normBut.GetComponent<GUITexture>().texture = normOff;
		
	}
	
	
}
