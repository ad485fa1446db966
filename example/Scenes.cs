// The game's three scenes made in code, as the Unity stand-in's loading of a scene: each object named
// as the scripts' fields and Find calls name it, and each script's fields wired to those objects.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Scenes
{
    static readonly Dictionary<string, GameObject> made = new Dictionary<string, GameObject>();
    static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();

    /// <summary>Makes the scene of that name: Menu_free, Chess_2D or Chess_3D.</summary>
    public static void Build(string level)
    {
        made.Clear();
        scripts.Clear();
        if (level == "Menu_free") Menu(); else Board(level == "Chess_3D");
    }

    static void Menu()
    {
        MainCamera();
        Make("Music").AddComponent<AudioSource>();
        Make("soundBut").AddComponent<AudioSource>();
        Anim(Make("guiPLMen"), "mov1");
        Add<MainPlay>(Anim(Make("playButton"), "moff"));
        Add<MainOpt>(Anim(Make("optionsButton"), "optoff"));
        Add<exitBUTTON>(Anim(Make("exitButton"), "qoff"));
        Make("blurEffectObj", active: false);
        Make("loadText", active: false);
        var menu2 = Make("Menu2", active: false);
        menu2.AddComponent<AudioSource>();
        Add<ab>(Gui(Anim(Make("DDon", menu2), "2dOn")));
        Add<ac>(Gui(Anim(Make("DDDon", menu2), "3dOn")));
        Anim(Make("AIon", menu2), "ai_show");
        Anim(Make("chMod", menu2), "fromTop");
        Add<game2>(Make("game2", menu2));
        Add<game3>(Make("game3", menu2));
        Add<AIleftArrow>(Make("AIleftArrow", menu2));
        Add<AIrightArrow>(Make("AIrightArrow", menu2));
        Add<aiLVL>(Gui(Make("aiLVL", menu2)));
        Add<easyScr>(Gui(Make("easyBut", menu2)));
        Add<normScr>(Gui(Make("normBut", menu2)));
        Add<hardScr>(Gui(Make("hardBut", menu2)));
        Make("imgSlider", active: false);
        var options = Anim(Make("optionsMain", active: false), "om");
        options.AddComponent<AudioSource>();
        Add<but_fast>(Gui(Make("fastGUI", options)));
        Add<but_good>(Gui(Make("GoodGUI", options)));
        Add<but_fant>(Gui(Make("FantGUI", options)));
        Add<mMusic>(Gui(Make("musicGUI", options)));
        Add<allSounds>(Gui(Make("soundGUI", options)));
        Add<mSounds>(made["soundGUI"]);
        Add<BackBmain>(Make("backBut", options));
        Add<gp>(Make("gp", options));
        ExitMenu();
        Wire(new Dictionary<string, string> { ["playGame"] = "playButton", ["optGame"] = "optionsButton", ["quitGame"] = "exitButton" });
    }

    /// <summary>A board: the four pause buttons stay hidden until a pause, in pauseMenu, which the
    /// exit dialog hides (as Menu2) together with the pause button (as guiPLMen).</summary>
    static void Board(bool threeD)
    {
        MainCamera().AddComponent<Blur>().enabled = false;
        Make("soundBut").AddComponent<AudioSource>();
        Add<PauseScript>(Make("pauseButton"));
        var pauseMenu = Make("pauseMenu");
        Add<mainResume>(Make("resGame", pauseMenu, false));
        Add<StBack>(Make("optGame", pauseMenu, false));
        Add<exitBUTTON>(Make("quitGame", pauseMenu, false));
        Add<newGame>(Make("newGame", pauseMenu, false));
        ExitMenu();
        Add<CamLock>(Gui(Make("camLock")));
        Make("Script2");
        Add<CraftyCall>(Make("Crafty")).gameObject.AddComponent<TextMesh>();
        if (threeD)
            foreach (var file in "abcdefgh")
                foreach (var rank in "1278")
                    Make("piece_" + file + rank).AddComponent<FS_ShadowSimple>().enabled = false;
        Wire(new Dictionary<string, string>
        {
            ["Menu2"] = "pauseMenu", ["guiPLMen"] = "pauseButton", ["pauseBut"] = "pauseButton", ["bb"] = "newGame",
            ["Cam"] = "Main Camera", ["MainCamera"] = "Main Camera", ["lockGUI"] = "camLock",
        });
    }

    static void ExitMenu()
    {
        var exitMenu = Make("ExitMenu", active: false);
        Add<quit_YES>(Make("quit_YES", exitMenu));
        Add<quit_NO>(Make("quit_NO", exitMenu));
    }

    static GameObject MainCamera()
    {
        var camera = Make("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        return camera;
    }

    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        var created = made[name] = new GameObject(name) { parent = parent };
        created.SetActive(active);
        return created;
    }

    static GameObject Anim(GameObject target, string clip)
    {
        target.AddComponent<Animation>().clip = new AnimationClip { name = clip, length = 0.2f };
        return target;
    }

    static GameObject Gui(GameObject target)
    {
        target.AddComponent<GUITexture>();
        return target;
    }

    static T Add<T>(GameObject target) where T : MonoBehaviour, new()
    {
        var script = target.AddComponent<T>();
        scripts.Add(script);
        return script;
    }

    /// <summary>Sets each script's public fields as Unity's inspector would: an object, its GUITexture
    /// or Camera by the field's name (or the name given for it here), and a blank texture named as
    /// the field (seven of them for the AI level pictures).</summary>
    static void Wire(Dictionary<string, string> names)
    {
        foreach (var script in scripts)
            foreach (var field in script.GetType().GetFields())
            {
                made.TryGetValue(names.GetValueOrDefault(field.Name, field.Name), out var target);
                var value = field.FieldType == typeof(GameObject) ? target
                    : field.FieldType == typeof(GUITexture) ? target?.GetComponent<GUITexture>()
                    : field.FieldType == typeof(Camera) ? target?.GetComponent<Camera>()
                    : field.FieldType == typeof(Texture2D) ? new Texture2D { name = field.Name }
                    : field.FieldType == typeof(Texture2D[]) ? Enumerable.Range(0, 7).Select(i => new Texture2D { name = field.Name + i }).ToArray()
                    : (object)null;
                if (value != null) field.SetValue(script, value);
            }
    }
}
