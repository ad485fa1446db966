// Stand-in for Blur, the image effect of Unity's Standard Assets: a camera component switched on and
// off; no image is drawn here.
public class Blur : UnityEngine.MonoBehaviour { }
