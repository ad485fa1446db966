/*
 * Empty component with no behaviour in Start or Update.
 */
using System;
[System.Serializable]
public class final_Quit : UnityEngine.MonoBehaviour {
    public virtual void Start() {
    }
    public virtual void Update() {
    }
}
