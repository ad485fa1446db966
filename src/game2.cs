/*
 * Menu button that loads the Chess_2D scene and sets GameState to 1 both when it starts and on
 * click.
 */
using UnityEngine;
[System.Serializable]
public class game2 : MonoBehaviour{
public GameObject playGame;
public GameObject optGame;
public GameObject quitGame;
public GameObject soundBut;
public GameObject pauseBut;
public GameObject sbBut;
public GameObject blurEffectObj;
public GameObject Menu2;
public int chess_strength;



public GUISkin prettify;

    public void Start () {
     
     PlayerPrefs.SetInt ("GameState",1);
     
     }
    public void OnGUI () {
 }
    public void Update () {
       
        }
    
     public void OnMouseDown () {
       // Written again on click, so the value is 1 when Chess_2D loads even if something changed
       // it after Start.
       PlayerPrefs.SetInt ("GameState",1);
      Application.LoadLevel("Chess_2D");
     }
}
