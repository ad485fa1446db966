/*
 * Toggles a camera lock flag on each click and swaps the lock icon's texture to match; Start only
 * sets the icon's tint.
 */
using UnityEngine;

[System.Serializable]
public class CamLock : MonoBehaviour {
	
	public GUITexture lockGUI;
	public Texture2D lockOn;
	public Texture2D lockOff;
	public bool CamLocked;
	public Camera MainCamera;
	
	
	public virtual void  Start (){
		lockGUI.color = new Color32(250, 255, 200, 90);
	}
	
	
	public virtual void  Update (){
		
	}
	
	
	public virtual void  OnMouseDown (){
		if(CamLocked){
			lockGUI.GetComponent<GUITexture>().texture = lockOff;
			CamLocked = false;
		}else{
			lockGUI.GetComponent<GUITexture>().texture = lockOn;
			CamLocked = true;
		}
	}
	
	
}
