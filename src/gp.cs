/*
 * Opens a store page through Application.OpenURL when another object calls OpenLink.
 */
using System;
[System.Serializable]
public class gp : UnityEngine.MonoBehaviour {
    public virtual void Start() {
    }
    public virtual void Update() {
    }
    public virtual void OpenLink() {
        UnityEngine.Application.OpenURL("https://play.google.com/store/apps/details?id=APP_ID_PLACEHOLDER");
    }
}
