// Unity's part for the game's scripts: starts the player in Menu_free, in the working folder player/
// with the engine folder linked into it, runs frames in real time and carries out the commands read
// from standard input: click NAME, key KEYCODE, wait SECONDS, send NAME METHOD [ARGUMENT], show, quit.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;

Directory.CreateDirectory("player");
Directory.SetCurrentDirectory("player");
EngineFolder.Link(".");
var commands = new BlockingCollection<string>();
new Thread(() =>
{
    for (string read; (read = Console.ReadLine()) != null;) commands.Add(read);
    commands.CompleteAdding();
}) { IsBackground = true }.Start();

Player.Begin("Menu_free", Scenes.Build);
while (Player.running && !commands.IsCompleted)
{
    Player.Wait(0.05f); // a few frames between two commands, as between two acts of a person
    if (commands.TryTake(out var line)) Run(line.Trim());
}

static void Run(string line)
{
    var words = line.Split(' ', 2);
    var rest = words.Length > 1 ? words[1].Trim() : string.Empty;
    switch (words[0])
    {
        case "click":
            if (Find(rest) is GameObject clicked) Player.Click(clicked);
            break;
        case "key":
            if (Enum.TryParse(rest, out KeyCode key)) Player.Press(key); else Console.WriteLine("no key " + rest);
            break;
        case "wait":
            Player.Wait(float.Parse(rest, CultureInfo.InvariantCulture));
            break;
        case "send":
            var send = rest.Split(' ', 3);
            if (Find(send[0]) is GameObject receiver) receiver.SendMessage(send.ElementAtOrDefault(1), send.ElementAtOrDefault(2));
            break;
        case "show":
            Show();
            break;
        case "quit":
            Application.Quit();
            break;
        case "":
            break;
        default:
            Console.WriteLine("unknown command: " + line);
            break;
    }
}

static GameObject Find(string name)
{
    var found = GameObject.Find(name);
    if (found == null) Console.WriteLine("no active object " + name);
    return found;
}

static void Show()
{
    Console.WriteLine("level " + Application.loadedLevelName);
    Console.WriteLine("prefs " + string.Join(" ", Player.prefs.Select(p => p.Key + "=" + p.Value)));
    Console.WriteLine("volume " + AudioListener.volume + ", quality " + QualitySettings.currentLevel);
    foreach (var o in Player.objects.Where(o => o.activeInHierarchy))
    {
        var shown = "  " + o.name;
        if (o.GetComponent<GUITexture>()?.texture is Texture texture) shown += " texture=" + texture.name;
        if (o.GetComponent<TextMesh>() is TextMesh mesh) shown += " text=" + mesh.text;
        if (o.GetComponent<Animation>()?.played is string clip) shown += " clip=" + clip;
        if (o.GetComponent<AudioSource>() is AudioSource audio) shown += " mute=" + audio.mute;
        if (o.GetComponent<Blur>() is Blur blur) shown += " blur=" + blur.enabled;
        if (o.GetComponent<FS_ShadowSimple>() is FS_ShadowSimple shadow) shown += " shadow=" + shadow.enabled;
        Console.WriteLine(shown);
    }
}
