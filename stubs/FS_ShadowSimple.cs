// Stand-in for FS_ShadowSimple of the Fast Shadows asset: a piece's shadow component switched on and
// off; no shadow is drawn here.
public class FS_ShadowSimple : UnityEngine.MonoBehaviour { }
