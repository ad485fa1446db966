/*
 * Easy button of a three-way strength selector: a click stores ChessStr 0 and shows easy as on and
 * the normal and hard buttons as off. Update keeps chess_strength in step with the stored value.
 */
using UnityEngine;

[System.Serializable]
public class easyScr : MonoBehaviour {
	
	public int chess_strength;
	public GameObject normBut;
	public GameObject hardBut;
	public Texture2D easyOn;
	public Texture2D easyOff;
	
	public Texture2D normOn;
	public Texture2D normOff;
		
	public Texture2D hardOn;
	public Texture2D hardOff;
	
	
	
	
	
	public virtual void  Start (){
		
	}
	
	
	
	public virtual void  Update (){
		chess_strength = PlayerPrefs.GetInt("ChessStr");
	}
	
	
	
	public virtual void  OnMouseDown (){
			PlayerPrefs.SetInt("ChessStr", 0); 
			
			GetComponent<GUITexture>().texture = easyOn;
			normBut.GetComponent<GUITexture>().texture = normOff;
			hardBut.GetComponent<GUITexture>().texture = hardOff;	
		
	}
	
	
}
