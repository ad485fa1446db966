/*
 * Normal button of the strength selector: a click stores ChessStr 1, the value hardScr's Start
 * maps to normal, and lights this button while switching easy and hard off.
 */
using UnityEngine;

[System.Serializable]
public class normScr : MonoBehaviour {
	
	public int chess_strength;
	public GameObject easyBut;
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
		
		chess_strength =  PlayerPrefs.GetInt("ChessStr");
	}
	
	
	
	public virtual void  OnMouseDown (){
		
			PlayerPrefs.SetInt("ChessStr", 1); 
			GetComponent<GUITexture>().texture = normOn;
			easyBut.GetComponent<GUITexture>().texture = easyOff;
			hardBut.GetComponent<GUITexture>().texture = hardOff;	
		
	}
	
	
}
