/*
 * Drives the main menu's play button in two stages keyed on the GameState preference, which Update
 * copies into a field each frame. With state 0 a click slides the menu away, waits for that clip,
 * then opens the mode menu and stores state 1. With any other state a click hides the menu items,
 * shows the loading text and loads the 2D or 3D chess scene chosen by GameMode.
 */
using System.Collections;

[System.Serializable]
public class MainPlay : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject playGame;

    public UnityEngine.GameObject quitGame;

    public UnityEngine.GameObject soundBut;

    public UnityEngine.GameObject pauseBut;

    public UnityEngine.GameObject blurEffectObj;

    public UnityEngine.GameObject Menu2;

    public UnityEngine.GameObject guiPLMen;

    public UnityEngine.GameObject DDon;

    public UnityEngine.GameObject DDDon;

    public UnityEngine.GameObject chMod;

    public UnityEngine.GameObject loadText;

    public UnityEngine.GameObject backBut;

    public UnityEngine.GameObject imgSlider;

    public UnityEngine.GameObject AIon;

    public UnityEngine.Animation anim;

    public int GameState;

    public int GameMode;

    public int number;

    public virtual void Awake()
    {
    }

    public virtual void Start()
    {
        // Range with int arguments excludes the upper bound, so number is 1 or 2.
        this.number = UnityEngine.Random.Range(1, 3);
        // Both preferences are reset so each menu start begins at stage one with mode 0, the 2D
        // scene.
        UnityEngine.PlayerPrefs.SetInt("GameState", 0);
        UnityEngine.PlayerPrefs.SetInt("GameMode", 0);
        this.anim = this.GetComponent<UnityEngine.Animation>();
        this.anim.Play("m1");
    }

    public virtual void Update()
    {
        // Refreshed every frame so a click sees values other scripts store, such as MainOpt
        // setting state 1.
        this.GameState = UnityEngine.PlayerPrefs.GetInt("GameState");
        this.GameMode = UnityEngine.PlayerPrefs.GetInt("GameMode");
    }

    public virtual void OnMouseDown()
    {
        this.StartCoroutine(this.PlayFunc());
    }

    public virtual IEnumerator PlayFunc()
    {
        this.soundBut.GetComponent<UnityEngine.AudioSource>().Play();
        if (this.GameState == 0)
        {
            this.guiPLMen.GetComponent<UnityEngine.Animation>().Play("mov1");
            yield return new UnityEngine.WaitForSeconds(this.guiPLMen.GetComponent<UnityEngine.Animation>().clip.length);
            // Called after the wait so the mode menu appears only once the slide clip has
            // finished.
            this.OptHide();
        }
        else
        {
            this.loadText.SetActive(true);
            this.Menu2.SetActive(false);
            this.guiPLMen.SetActive(false);
            this.soundBut.SetActive(false);
            this.imgSlider.SetActive(false);
            this.LVLoad();
        }
    }

    public virtual void OptHide()
    {
        UnityEngine.PlayerPrefs.SetInt("GameState", 1);
        this.blurEffectObj.SetActive(true);
        this.DDon.GetComponent<UnityEngine.Animation>().Play("2dOn");
        this.DDDon.GetComponent<UnityEngine.Animation>().Play("3dOn");
        this.AIon.GetComponent<UnityEngine.Animation>().Play("ai_show");
        this.chMod.GetComponent<UnityEngine.Animation>().Play("fromTop");
        this.Menu2.SetActive(true);

        this.Menu2.GetComponent<UnityEngine.AudioSource>().Play();
        this.imgSlider.SetActive(true);
    }

    public virtual void LVLoad()
    {
        // Mode 0 loads Chess_2D; any other value, such as 1, loads Chess_3D.
        if (this.GameMode == 0)
            UnityEngine.Application.LoadLevel("Chess_2D");
        else
            UnityEngine.Application.LoadLevel("Chess_3D");
    }
}
