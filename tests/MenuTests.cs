/*
 * Drives the Menu_free scene: the play button's choice menu and the boards it loads, the board
 * mode, AI level and difficulty controls, the options panel with quality, music and sound, the
 * exit dialog and the store link. The checks read prefs, the names of the clips played on
 * Animation components and the names of textures, which Scenes.Wire takes from the script fields
 * they fill, so a name such as DDTextEn is that field's name. Steps that wait a set time let
 * coroutines paced by WaitForSeconds reach their next step in Player.Frame before the assertions.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Play;

public class MenuTests
{
    [Theory]
    [InlineData(false, "Chess_2D")]
    [InlineData(true, "Chess_3D")]
    public void PlayOpensTheChoiceMenuThenLoadsTheBoardOfTheMode(bool pick3D, string board)
    {
        Begin("Menu_free");
        Click("playButton");
        // Right after the click only the clip has changed; Menu2 appears only after the timed
        // steps that the wait lets run.
        Assert.Equal("mov1", Clip("guiPLMen"));
        Assert.False(Shown("Menu2"));
        // Frame resumes a waiting routine once Time.time passes its due time, so 0.4 s of real
        // frames carries the menu through its short delays.
        Player.Wait(0.4f);
        Assert.Equal(1, Pref("GameState"));
        Assert.True(Shown("Menu2") && Shown("imgSlider") && Shown("blurEffectObj"));
        // Each entry of the choice menu plays its own show clip, the names set on their Animation
        // components in Scenes.Menu.
        Assert.Equal(new[] { "2dOn", "3dOn", "ai_show", "fromTop" }, new[] { Clip("DDon"), Clip("DDDon"), Clip("AIon"), Clip("chMod") });
        if (pick3D) Click("DDDon");
        // A second click on the play button starts the chosen board: the loading text shows and
        // the menu parts hide before any load.
        Player.Click(GameObject.Find("playButton"));
        Assert.True(Shown("loadText"));
        Assert.False(Shown("Menu2") || Shown("imgSlider") || Shown("guiPLMen"));
        // LoadLevel only records the name; Player.Frame loads it at the end of a frame, and
        // Wait(0) runs exactly one.
        Player.Wait(0);
        Assert.Equal(board, Application.loadedLevelName);
    }

    [Fact]
    public void BoardChoiceSwitchesGameModeAndTheTexturesFollow()
    {
        OpenChoiceMenu();
        // Mode 2D is on when no GameMode is stored, since PlayerPrefs.GetInt gives 0 for a missing
        // key.
        Assert.Equal(new[] { "DDTextEn", "DDTextDis" }, Textures("DDon", "DDDon"));
        Click("DDDon");
        // GameMode is 1 for 3D and 0 for 2D, and each click swaps both pictures.
        Assert.Equal(1, Pref("GameMode"));
        Assert.Equal(new[] { "DDTextDis", "DDTextEn" }, Textures("DDon", "DDDon"));
        Click("DDon");
        Assert.Equal(0, Pref("GameMode"));
        Assert.Equal(new[] { "DDTextEn", "DDTextDis" }, Textures("DDon", "DDDon"));
    }

    [Theory]
    [InlineData("game2", "Chess_2D")]
    [InlineData("game3", "Chess_3D")]
    public void BoardButtonsLoadTheirBoard(string button, string board)
    {
        OpenChoiceMenu();
        Click(button);
        Assert.Equal(board, Application.loadedLevelName);
        // game2 and game3 load their board straight from the choice menu, with GameState 1.
        Assert.Equal(1, Pref("GameState"));
    }

    [Fact]
    public void AiArrowsStepTheLevelWithWrapAndThePictureFollows()
    {
        OpenChoiceMenu();
        Click("normBut");
        // Traced: normBut stores 1, left from 1 wraps to 6, right from 6 wraps to 1, right again
        // gives 2; the picture is the aiLVL texture named levels plus that number, from the seven
        // that Wire makes, levels0 to levels6.
        Click("AIleftArrow");
        Assert.Equal(6, Pref("ChessStr"));
        Assert.Equal("levels6", Textures("aiLVL")[0]);
        Click("AIrightArrow");
        Assert.Equal(1, Pref("ChessStr"));
        Click("AIrightArrow");
        Assert.Equal(2, Pref("ChessStr"));
        Assert.Equal("levels2", Textures("aiLVL")[0]);
    }

    [Fact]
    public void DifficultyButtonsStoreTheirLevelAsRadioButtons()
    {
        OpenChoiceMenu();
        Click("hardBut");
        // Easy, normal and hard store 0, 1 and 3, and only the pressed button shows its On
        // texture.
        Assert.Equal(3, Pref("ChessStr"));
        Assert.Equal(new[] { "easyOff", "normOff", "hardOn" }, Textures("easyBut", "normBut", "hardBut"));
        Click("normBut");
        Assert.Equal(1, Pref("ChessStr"));
        Assert.Equal(new[] { "easyOff", "normOn", "hardOff" }, Textures("easyBut", "normBut", "hardBut"));
        Click("easyBut");
        Assert.Equal(0, Pref("ChessStr"));
        Assert.Equal(new[] { "easyOn", "normOff", "hardOff" }, Textures("easyBut", "normBut", "hardBut"));
    }

    [Fact]
    public void TheChoiceMenuShowsTheStoredDifficulty()
    {
        Begin("Menu_free");
        // Stored before the menu opens, so the choice menu must read the pref when it appears, not
        // only on a click.
        PlayerPrefs.SetInt("ChessStr", 3);
        Click("playButton");
        Player.Wait(0.4f);
        Assert.Equal(new[] { "easyOff", "normOff", "hardOn" }, Textures("easyBut", "normBut", "hardBut"));
    }

    [Fact]
    public void OptionsOpenAndGoBack()
    {
        Begin("Menu_free");
        Click("optionsButton");
        // The options button plays optoff at once; after 0.8 s the other two buttons have played
        // their leaving clips and the panel has played om.
        Assert.Equal("optoff", Clip("optionsButton"));
        Player.Wait(0.8f);
        Assert.Equal(new[] { "moff", "qoff", "om" }, new[] { Clip("playButton"), Clip("exitButton"), Clip("optionsMain") });
        Assert.True(Shown("blurEffectObj"));
        Click("backBut");
        // Back plays om1 on the panel first; a second later the blur object is hidden and the
        // three buttons play their return clips.
        Assert.Equal("om1", Clip("optionsMain"));
        Player.Wait(1f);
        Assert.False(Shown("blurEffectObj"));
        Assert.Equal(new[] { "m2", "o2", "q2" }, new[] { Clip("playButton"), Clip("optionsButton"), Clip("exitButton") });
    }

    [Fact]
    public void QualityButtonsSetTheLevelAndOnlyTheCurrentOneShowsOn()
    {
        OpenOptions();
        // Each level shows its En picture only while it is the current one; Fast and Fantastic are
        // 1 and 5 in the stub's enum.
        Click("fastGUI");
        Assert.Equal(QualityLevel.Fast, QualitySettings.currentLevel);
        Assert.Equal(new[] { "qualFastEn", "qualGoodDis", "qualFantDis" }, Textures("fastGUI", "GoodGUI", "FantGUI"));
        Click("FantGUI");
        Assert.Equal(QualityLevel.Fantastic, QualitySettings.currentLevel);
        Assert.Equal(new[] { "qualFastDis", "qualGoodDis", "qualFantEn" }, Textures("fastGUI", "GoodGUI", "FantGUI"));
    }

    [Fact]
    public void MusicButtonFlipsThePrefAndTheMusicFollows()
    {
        OpenOptions();
        var music = GameObject.Find("Music").GetComponent<AudioSource>();
        // The music starts muted; each click flips the Music pref and the mute together, with the
        // first click storing 1.
        Assert.True(music.mute);
        Click("musicGUI");
        Assert.Equal(1, Pref("Music"));
        Assert.False(music.mute);
        Assert.Equal("musicTextEn", Textures("musicGUI")[0]);
        Click("musicGUI");
        Assert.True(music.mute);
        Assert.Equal("musicTextDis", Textures("musicGUI")[0]);
    }

    [Fact]
    public void SoundsButtonFlipsThePrefAndTheVolume()
    {
        OpenOptions();
        // Sounds works the other way round: the volume starts at 1, and the first click stores 0
        // and sets AudioListener.volume to 0.
        Assert.Equal(1f, AudioListener.volume);
        Click("soundGUI");
        Assert.Equal(0, Pref("Sounds"));
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal("soundTextDis", Textures("soundGUI")[0]);
        Click("soundGUI");
        Assert.Equal(1, Pref("Sounds"));
        Assert.Equal(1f, AudioListener.volume);
        Assert.Equal("soundTextEn", Textures("soundGUI")[0]);
    }

    [Fact]
    public void ExitDialogOpensAndNoRestoresThePanelsOfTheState()
    {
        Begin("Menu_free");
        // The dialog hides whatever was shown in the state it came from, and No brings back
        // exactly that: guiPLMen alone from the main menu, and Menu2, imgSlider and guiPLMen from
        // the choice menu, where Escape opens it.
        Click("exitButton");
        Assert.True(Shown("ExitMenu"));
        Assert.False(Shown("guiPLMen"));
        Click("quit_NO");
        Assert.False(Shown("ExitMenu") || Shown("Menu2"));
        Assert.True(Shown("guiPLMen"));

        OpenChoiceMenu();
        Key(KeyCode.Escape);
        Assert.True(Shown("ExitMenu"));
        Assert.False(Shown("Menu2") || Shown("imgSlider") || Shown("guiPLMen"));
        Click("quit_NO");
        Assert.False(Shown("ExitMenu"));
        Assert.True(Shown("Menu2") && Shown("imgSlider") && Shown("guiPLMen"));
    }

    [Fact]
    public void ExitYesQuitsTheMenu()
    {
        Begin("Menu_free");
        Click("exitButton");
        Click("quit_YES");
        // On the menu Yes quits: Application.Quit clears Player.running, which ends the command
        // loop in Program.
        Assert.False(Player.running);
    }

    [Fact]
    public void StoreLinkGoesToOpenUrl()
    {
        OpenOptions();
        var output = new StringWriter();
        var console = Console.Out;
        // The stub's OpenURL only prints the address, so the console is captured; finally restores
        // it even if SendMessage throws.
        Console.SetOut(output);
        try
        {
            // Player.Call passes the null value only if OpenLink takes a parameter.
            GameObject.Find("gp").SendMessage("OpenLink", null);
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=APP_ID_PLACEHOLDER", output.ToString());
    }
}
