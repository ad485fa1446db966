/*
 * Checks the board scenes that Scenes.Build makes: pausing by the pause button or by Escape,
 * resuming, a new game, a take-back, the camera lock and the exit dialog. Each test begins its own
 * scene, drives it by clicks and key presses, then reads the stored prefs, the main camera's Blur
 * flag and which objects are shown.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class BoardTests
{
    /// <summary>
    /// The four buttons that Scenes.Board makes inactive under pauseMenu; a pause must show every
    /// one of them, and play must hide them all.
    /// </summary>
    static readonly string[] PauseButtons = { "resGame", "optGame", "quitGame", "newGame" };

    /// <summary>
    /// Camera.main finds the object tagged MainCamera, which Board gives a Blur that starts
    /// switched off.
    /// </summary>
    static bool Blurred => Camera.main.GetComponent<Blur>().enabled;

    static void AssertPaused()
    {
        Assert.Equal(2, Pref("GameState"));
        Assert.True(Blurred);
        Assert.All(PauseButtons, b => Assert.True(Shown(b)));
    }

    [Fact]
    public void PauseButtonPauses()
    {
        Begin("Chess_2D");
        Assert.Equal(1, Pref("GameState"));
        Assert.False(Blurred || PauseButtons.Any(Shown));
        Click("pauseButton");
        AssertPaused();
    }

    [Fact]
    public void EscapePausesAndASecondEscapeWhilePausedChangesNothing()
    {
        Begin("Chess_2D");
        Key(KeyCode.Escape);
        AssertPaused();
        // The second Escape must neither unpause nor open the exit dialog that Board also builds.
        Key(KeyCode.Escape);
        AssertPaused();
        Assert.False(Shown("ExitMenu"));
    }

    [Fact]
    public void ResumeHidesThePauseMenu()
    {
        Begin("Chess_2D");
        Click("pauseButton");
        Click("resGame");
        Assert.Equal(1, Pref("GameState"));
        Assert.False(Blurred || PauseButtons.Any(Shown));
    }

    [Fact]
    public void NewGameStoresTheFlagAndResumes()
    {
        Begin("Chess_3D");
        Click("pauseButton");
        Click("newGame");
        Assert.Equal(1, Pref("NewGameFlag"));
        Assert.Equal(1, Pref("GameState"));
        Assert.False(Blurred || PauseButtons.Any(Shown));
    }

    [Fact]
    public void TakeBackStoresTheFlagAndRestoresTheStartPiecesShadowsAfterATenthOfASecond()
    {
        Begin("Chess_3D");
        // The 32 start squares, files a to h on ranks 1, 2, 7 and 8, each given a shadow only in
        // Chess_3D.
        var pieces = "abcdefgh".SelectMany(file => "1278".Select(rank => GameObject.Find("piece_" + file + rank))).ToList();
        Click("pauseButton");
        Player.Click(GameObject.Find("optGame"));
        Assert.Equal(1, Pref("TakeBackFlag"));
        Assert.All(pieces, p => Assert.False(p.GetComponent<FS_ShadowSimple>().enabled));
        // The shadows return after a delay, so 0.2 s of frames leaves room for the tenth of a
        // second to pass.
        Player.Wait(0.2f);
        Assert.All(pieces, p => Assert.True(p.GetComponent<FS_ShadowSimple>().enabled));
    }

    [Fact]
    public void CameraLockIsTintedAndEachClickSwapsIt()
    {
        Begin("Chess_2D");
        var lockIcon = GameObject.Find("camLock");
        // Color32 divides each channel by 255 when converted, so the expected tint is about (0.98,
        // 1, 0.78, 0.35) rather than the stub's default of 0.5 in each channel.
        Assert.Equal<Color>(new Color32(250, 255, 200, 90), lockIcon.GetComponent<GUITexture>().color);
        Click("camLock");
        Assert.True(lockIcon.GetComponent<CamLock>().CamLocked);
        Assert.Equal("lockOn", Textures("camLock")[0]);
        Click("camLock");
        Assert.False(lockIcon.GetComponent<CamLock>().CamLocked);
        Assert.Equal("lockOff", Textures("camLock")[0]);
    }

    [Fact]
    public void ExitFromAPausedBoardNoRestoresThePauseMenuAndYesGoesToTheMenu()
    {
        Begin("Chess_2D");
        Click("pauseButton");
        Click("quitGame");
        Assert.True(Shown("ExitMenu") && Blurred);
        Assert.False(Shown("pauseButton") || PauseButtons.Any(Shown));
        Click("quit_NO");
        Assert.False(Shown("ExitMenu"));
        Assert.True(Shown("pauseButton") && PauseButtons.All(Shown));
        Click("quitGame");
        Click("quit_YES");
        // On a board Yes loads Menu_free instead of quitting, so the player keeps running.
        Assert.Equal("Menu_free", Application.loadedLevelName);
        Assert.True(Player.running);
    }
}
