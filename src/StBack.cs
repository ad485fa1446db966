/*
 * Stores the take-back setting in PlayerPrefs when this object is clicked. In the Chess_3D scene
 * it also turns the simple shadow component back on for each piece object that still exists.
 * OnMouseDown and Resume are coroutines that wait 0.1 seconds before touching shadows, so the
 * restore happens a few frames later rather than in the click frame. resetShadows finds pieces by
 * name, covering files a to h on ranks 1, 2, 7 and 8, which is 32 names.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class StBack : MonoBehaviour {
    /// <summary>
    /// Saved as an int under the key TakeBackFlag, 1 for true and 0 for false, so any reader of
    /// that key sees only the int.
    /// </summary>
    public bool TakeBackFlag = true;
    public GameObject resGame;
    public GameObject optGame;
    public GameObject quitGame;
    public GameObject newGame;

    public void Start () {
    }

    public void Update () {
    }
    
    /// <summary>
    /// Has to be started with StartCoroutine; calling it as a plain method only builds the
    /// enumerator and runs none of its body. After the wait, the scene name check limits the shadow
    /// restore to Chess_3D.
    /// </summary>
    public IEnumerator Resume(){
       yield return new WaitForSeconds (0.1f);
       if (Application.loadedLevelName=="Chess_3D")resetShadows();
}
    
    /// <summary>
    /// Unity runs an OnMouseDown that returns IEnumerator as a coroutine, so the pref is written at
    /// once and the shadow restore waits 0.1 seconds.
    /// </summary>
    public IEnumerator OnMouseDown () {            
       PlayerPrefs.SetInt ("TakeBackFlag", TakeBackFlag ? 1 : 0) ;   
       yield return new WaitForSeconds (0.1f);
       if (Application.loadedLevelName=="Chess_3D")resetShadows(); 
   }
   /// <summary>
   /// GameObject.Find only returns active objects, so the null check skips any piece that is
   /// missing or inactive. Each name is looked up twice, once for the check and once to reach the
   /// component.
   /// </summary>
   public void resetShadows(){
  if(GameObject.Find("piece_a1")!=null)GameObject.Find("piece_a1").GetComponent<FS_ShadowSimple>().enabled = true;
    if(GameObject.Find("piece_a2")!=null)GameObject.Find("piece_a2").GetComponent<FS_ShadowSimple>().enabled = true;
    if(GameObject.Find("piece_a7")!=null)GameObject.Find("piece_a7").GetComponent<FS_ShadowSimple>().enabled = true;
    if(GameObject.Find("piece_a8")!=null)GameObject.Find("piece_a8").GetComponent<FS_ShadowSimple>().enabled = true;
    if(GameObject.Find("piece_b1")!=null)GameObject.Find("piece_b1").GetComponent<FS_ShadowSimple>().enabled = true;
    if(GameObject.Find("piece_b2")!=null)GameObject.Find("piece_b2").GetComponent<FS_ShadowSimple>().enabled = true;
    if(GameObject.Find("piece_b7")!=null)GameObject.Find("piece_b7").GetComponent<FS_ShadowSimple>().enabled = true;
    if(GameObject.Find("piece_b8")!=null)GameObject.Find("piece_b8").GetComponent<FS_ShadowSimple>().enabled = true;
    if(GameObject.Find("piece_c1")!=null)GameObject.Find("piece_c1").GetComponent<FS_ShadowSimple>().enabled = true;
    if(GameObject.Find("piece_c2")!=null)GameObject.Find("piece_c2").GetComponent<FS_ShadowSimple>().enabled = true;
    if(GameObject.Find("piece_c7")!=null)GameObject.Find("piece_c7").GetComponent<FS_ShadowSimple>().enabled = true;
    if(GameObject.Find("piece_c8")!=null)GameObject.Find("piece_c8").GetComponent<FS_ShadowSimple>().enabled = true;
    if(GameObject.Find("piece_d1")!=null)GameObject.Find("piece_d1").GetComponent<FS_ShadowSimple>().enabled = true;
    if(GameObject.Find("piece_d2")!=null)GameObject.Find("piece_d2").GetComponent<FS_ShadowSimple>().enabled = true;
    if(GameObject.Find("piece_d7")!=null)GameObject.Find("piece_d7").GetComponent<FS_ShadowSimple>().enabled = true;
    if(GameObject.Find("piece_d8")!=null)GameObject.Find("piece_d8").GetComponent<FS_ShadowSimple>().enabled = true;
    if(GameObject.Find("piece_e1")!=null)GameObject.Find("piece_e1").GetComponent<FS_ShadowSimple>().enabled = true;
    if(GameObject.Find("piece_e2")!=null)GameObject.Find("piece_e2").GetComponent<FS_ShadowSimple>().enabled = true;
    if(GameObject.Find("piece_e7")!=null)GameObject.Find("piece_e7").GetComponent<FS_ShadowSimple>().enabled = true;
    if(GameObject.Find("piece_e8")!=null)GameObject.Find("piece_e8").GetComponent<FS_ShadowSimple>().enabled = true;
    if(GameObject.Find("piece_f1")!=null)GameObject.Find("piece_f1").GetComponent<FS_ShadowSimple>().enabled = true;
    if(GameObject.Find("piece_f2")!=null)GameObject.Find("piece_f2").GetComponent<FS_ShadowSimple>().enabled = true;
    if(GameObject.Find("piece_f7")!=null)GameObject.Find("piece_f7").GetComponent<FS_ShadowSimple>().enabled = true;
    if(GameObject.Find("piece_f8")!=null)GameObject.Find("piece_f8").GetComponent<FS_ShadowSimple>().enabled = true;
    if(GameObject.Find("piece_g1")!=null)GameObject.Find("piece_g1").GetComponent<FS_ShadowSimple>().enabled = true;
    if(GameObject.Find("piece_g2")!=null)GameObject.Find("piece_g2").GetComponent<FS_ShadowSimple>().enabled = true;
    if(GameObject.Find("piece_g7")!=null)GameObject.Find("piece_g7").GetComponent<FS_ShadowSimple>().enabled = true;
    if(GameObject.Find("piece_g8")!=null)GameObject.Find("piece_g8").GetComponent<FS_ShadowSimple>().enabled = true;
    if(GameObject.Find("piece_h1")!=null)GameObject.Find("piece_h1").GetComponent<FS_ShadowSimple>().enabled = true;
    if(GameObject.Find("piece_h2")!=null)GameObject.Find("piece_h2").GetComponent<FS_ShadowSimple>().enabled = true;
    if(GameObject.Find("piece_h7")!=null)GameObject.Find("piece_h7").GetComponent<FS_ShadowSimple>().enabled = true;
    if(GameObject.Find("piece_h8")!=null)GameObject.Find("piece_h8").GetComponent<FS_ShadowSimple>().enabled = true;


   }
}
