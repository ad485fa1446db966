using Boo.Lang.Runtime;
using System;
using System.Runtime.CompilerServices;
[System.Serializable]
public class final_Quit : UnityEngine.MonoBehaviour {
    public final_Quit() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
    }
}
