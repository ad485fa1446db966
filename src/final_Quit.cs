using System;
[System.Serializable]
public class final_Quit : UnityEngine.MonoBehaviour {
    public final_Quit() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
    }
}
