/*
 * Exercises the main menu, its exit dialog, the level picker and the loading scene, judging them
 * by the lines the game writes to the console (scene loads, ad requests, opened store pages, quit)
 * and by the state of named objects. Rate and More are the two lines expected when a store page
 * opens. The picker tests cover arrow paging, its ends, the two-second delay before a level loads,
 * and unlocking by saved values.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Play;

public class MenuTests
{
    const string Rate = "open URL https://play.google.com/store/apps/details?id=com.example.babycare.game";
    const string More = "open URL https://play.google.com/store/apps/developer?id=Sample+Studio";

    [Fact]
    public void MainMenuOpensThePickerAndTheStorePages()
    {
        Run("click RateUS", "click more_Fun");
        var play = Get<tk2dButton>("play_Btn");
        Play.More("click play_Btn");
        // The button is fetched before the click because after the scene change the name may no
        // longer be found; the held reference still shows it was disabled.
        Assert.False(play.enabled);
        // The order is checked as well: menu banner, both store pages, then the loading scene and
        // the picker.
        Assert.Contains($"scene MainMenu\nad: banner BOTTOM\n{Rate}\n{More}\nscene LoadingScene\nscene Selection\n", Output);
    }

    [Fact]
    public void ExitDialogOpensOnceAndItsButtonsWork()
    {
        Run("key escape");
        var background = Get<Image>("ExitPopBg");
        // The colour is kept so the later presses can be compared against the one picked on
        // opening.
        var colour = background.color;
        Assert.True(Obj("ExitPopBg").activeSelf);
        // The opening colour is expected to come from the dialog's arrayOfColors.
        Assert.Contains(colour, Get<ExitPopUp>("ExitPopUp").arrayOfColors);
        Assert.All(new[] { "play_Btn", "RateUS", "more_Fun" }, name => Assert.False(Obj(name).activeSelf));
        Assert.False(Get<AudioSource>("ExitPopUp").isPlaying);

        // A second escape while the dialog is open must not reopen it: the colour is unchanged and
        // the Exit Button Pressed line appears only once, while the dialog's Rate and MoreFun open
        // the same store pages as the menu.
        Play.More("key escape", "click Rate", "click MoreFun");
        Assert.Equal(colour, background.color);
        Assert.Single(Output.Split('\n'), line => line.Trim() == "Exit Button Pressed");
        Assert.EndsWith($"{Rate}\n{More}\n", Output);

        // No plays the dialog's sound, resets the background to white, hides the dialog and brings
        // back all three menu buttons.
        Play.More("click No");
        Assert.True(Get<AudioSource>("ExitPopUp").isPlaying);
        Assert.Equal(Color.white, background.color);
        Assert.False(Obj("ExitPopBg").activeSelf);
        Assert.All(new[] { "play_Btn", "RateUS", "more_Fun" }, name => Assert.True(Obj(name).activeSelf));

        Play.More("key escape", "click Yes");
        Assert.True(Engine.quit);
        Assert.EndsWith("quit\n", Output);
    }

    [Fact]
    public void MusicPlaysOnThroughThePickerAndALevel()
    {
        Run();
        // Fetched in the menu; after the picker and a level load it is still among the live
        // objects and still playing, so the music outlives those scene changes.
        var music = Get<AudioSource>("BgSound");
        Play.More("click play_Btn", "click Level_1", "wait 2");
        Assert.EndsWith("scene Playing", Output.Trim());
        Assert.Contains(music.gameObject, Engine.Objects);
        Assert.True(music.isPlaying);
    }

    [Fact]
    public void LoadingSceneOpensTheBuildIndexInSceneNumber()
    {
        // Names in build-index order: SceneNumber 0 opens MainMenu and 6 opens Sleeping.
        string[] names = { "MainMenu", "Selection", "Playing", "Bath", "Feed", "Dance", "Sleeping" };
        Run();
        for (int index = 0; index < names.Length; index++)
        {
            LoadingScene.SceneNumber = index;
            SceneManager.LoadScene("LoadingScene");
            // A zero wait is expected to be enough for LoadingScene to open the scene named by
            // SceneNumber.
            Play.More("wait 0");
            Assert.Contains($"scene LoadingScene\nscene {names[index]}\n", Output);
        }
    }

    [Fact]
    public void PickerOpensOnlyUnlockedLevelsAndShowsOneAtATime()
    {
        Run("click play_Btn");
        Assert.True(Get<ParticleSystem>("effectsPartical").isPlaying);
        Assert.Contains("ad: banner BOTTOM_CENTER", Output);
        // On a fresh start Level_2 is locked, so clicking it and waiting two seconds loads
        // nothing.
        Play.More("click Right_Arrow", "click Level_2", "wait 2");
        Assert.DoesNotContain("scene LoadingScene\nscene Bath", Output);
        Assert.True(Get<ParticleSystem>("Hit_Right_Arrow").isPlaying);

        // From Level_2 four right arrows would pass a sixth level, yet Level_5 shows, so paging
        // stops at the last level; five left arrows from there likewise stop at Level_1.
        Play.More("click Right_Arrow", "click Right_Arrow", "click Right_Arrow", "click Right_Arrow");
        AssertShown("Level_5", "Highlight_5");
        Play.More("click Left_Arrow", "click Left_Arrow", "click Left_Arrow", "click Left_Arrow", "click Left_Arrow");
        AssertShown("Level_1", "Highlight_1");
        Assert.True(Get<ParticleSystem>("Hit_Left_Arrow").isPlaying);

        // At 1.9 seconds the spiral plays but nothing has loaded; at 2.0 the loading scene and
        // Playing follow, pinning the delay at two seconds.
        Play.More("click Level_1", "wait 1.9");
        Assert.True(Get<ParticleSystem>("Spiral").isPlaying);
        Assert.DoesNotContain("scene Playing", Output);
        Play.More("wait 0.1");
        Assert.EndsWith("scene LoadingScene\nscene Playing", Output.Trim());
    }

    [Fact]
    public void ALevelUnlocksOnlyWithTheValueItsPredecessorWrites()
    {
        Run();
        // Level_3 opens with "unlock2" under its key while "unlock" under Level4Unlock leaves
        // Level_4 locked, and Level_2 stays locked even though Level_3 opens, so each level checks
        // only its own key and value.
        PlayerPrefs.SetString("Level3Unlock", "unlock2");
        PlayerPrefs.SetString("Level4Unlock", "unlock");
        Play.More("click play_Btn");
        Assert.True(Get<tk2dButton>("Level_3").enabled);
        // An open level loses its ElneRex_Rewarded_tk2d component and its Lock_ object; locked
        // ones keep both and their button stays disabled.
        Assert.Null(Get<ElneRex_Rewarded_tk2d>("Level_3"));
        Assert.DoesNotContain(Engine.Objects, o => o.name == "Lock_3");
        Assert.All(new[] { 2, 4, 5 }, level =>
        {
            Assert.False(Get<tk2dButton>("Level_" + level).enabled);
            Assert.NotNull(Get<ElneRex_Rewarded_tk2d>("Level_" + level));
            Assert.Contains(Engine.Objects, o => o.name == "Lock_" + level);
        });

        // Escape in the picker returns to the menu through the loading scene.
        Play.More("key escape");
        Assert.EndsWith("scene LoadingScene\nscene MainMenu\nad: banner BOTTOM", Output.Trim());
    }

    /// <summary>
    /// Sorts both sides so order does not matter, and passes only when exactly the named Level_ and
    /// Highlight_ objects are active.
    /// </summary>
    static void AssertShown(params string[] names) =>
        Assert.Equal(names.OrderBy(n => n), Engine.Objects.Where(o => o.activeSelf && (o.name.StartsWith("Level_") || o.name.StartsWith("Highlight_"))).Select(o => o.name).OrderBy(n => n));
}
