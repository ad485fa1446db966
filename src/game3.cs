/*
 * Menu button that loads the Chess_3D scene. It sets GameState to 1 in Start and again right
 * before the load.
 */
using UnityEngine;
[System.Serializable]
public class game3 : MonoBehaviour{
public GameObject playGame;
public GameObject optGame;
public GameObject quitGame;
public GameObject soundBut;
public GameObject pauseBut;
public GameObject sbBut;
public GameObject blurEffectObj;
public GameObject Menu2;



    public void Start () {
     
     PlayerPrefs.SetInt ("GameState",1);
     }
 
    public void Update () {
     
        }
     public void OnMouseDown () {
     
      PlayerPrefs.SetInt ("GameState",1);
      Application.LoadLevel("Chess_3D");
     }
}
