/*
 * Exercises level five, bedtime: four buttons open in turn, each glowing when ready, for the
 * soother to the lips, the new diaper onto the pamper, the feeder to the lips and finally the
 * night with the sleeping baby. The first test also checks the next button returning to the
 * picker; the second checks that each item only acts when dropped on its own target and that a
 * button pressed out of turn is ignored.
 */
using UnityEngine;
using Xunit;
using static Play;

public class SleepingTests
{
    /// <summary>
    /// Whether the named object's sprite renderer is enabled.
    /// </summary>
    static bool Shown(string name) => Get<SpriteRenderer>(name).enabled;

    [Fact]
    public void BedtimeRunsFromTheSootherToTheNight()
    {
        StartLevel(5);
        Assert.EndsWith("scene Sleeping\nad: banner BOTTOM_CENTER\n", Output);
        Assert.True(Get<AudioSource>("hungry-baby").isPlaying);
        // The soother dropped on the lips stays there at (-0.01, 0.35, 0.00) without Drag and
        // stops the crying.
        Play.More("click Button_01", "wait 1", "drag Soother onto Lips", "wait 1");
        Assert.False(Get<AudioSource>("hungry-baby").isPlaying);
        Assert.True(Get<Animator>("Soother").enabled && Get<tk2dButton>("Button_02").enabled && Shown("Glow_02"));
        Assert.Equal("(-0.01, 0.35, 0.00)", Where("Soother"));
        Assert.Null(Get<Drag>("Soother"));

        // The new diaper ends off to the side and hidden while Old_Diper shows.
        Play.More("click Button_02", "wait 1", "drag Diper_New onto Pamper", "wait 2");
        Assert.Equal("(6.71, -1.78, 0.00)", Where("Diper_New"));
        Assert.Equal("(0.00, 0.00, 1.00)", Obj("Idea").transform.localScale.ToString());
        Assert.True(Shown("Old_Diper") && Shown("Glow_03") && !Shown("Diper_New"));

        // Feeding moves the soother aside and leaves the feeder at the mouth tilted 55 degrees
        // about x.
        Play.More("click Button_03", "wait 1", "drag Feeder onto Lips", "wait 2");
        Assert.Equal("(6.62, 0.35, 0.00)", Where("Soother"));
        Assert.Equal("(0.00, -0.11, 0.00)(55.00, 0.00, 0.00)", Where("Feeder") + Obj("Feeder").transform.localEulerAngles);
        Assert.True(Get<tk2dButton>("Button_04").enabled && Shown("Glow_04"));

        Play.More("click Button_04", "wait 3");
        Assert.True(Obj("Night").activeSelf && Obj("EyeClosed").activeSelf && Get<ParticleSystem>("effectsPartical").isPlaying);
        Assert.True(Shown("blanket") && Shown("Lips_Smilling") && !Shown("Lips_sleeping") && !Shown("Lip_Worry"));
        Assert.False(Get<Animator>("Character").enabled || Get<Animator>("Feeder").enabled);
        Assert.Equal("(6.42, -0.52, 0.00)(3.23, -2.16, 0.00)", Where("Feeder") + Where("Next_Scene_BTN"));

        Play.More("click Next_Scene_BTN");
        // Written out instead of AssertNextOpens(6), which would also look up a Level_6 button;
        // four unlock lines, 1 to 4, are expected.
        Assert.EndsWith("ad: interstitial\nscene LoadingScene\nscene Selection\nad: banner BOTTOM_CENTER\n1\n2\n3\n4\n", Output);
    }

    [Fact]
    public void EachItemActsOnlyOnItsOwnTarget()
    {
        StartLevel(5);
        // Dropped on the pamper, the soother settles at (3.41, 0.35, 0.00) and the crying goes on.
        Play.More("click Button_01", "wait 1", "drag Soother onto Pamper");
        Assert.Equal("(3.41, 0.35, 0.00)", Where("Soother"));
        Assert.True(Get<AudioSource>("hungry-baby").isPlaying);
        // Button_03 is pressed before it is enabled and stays disabled; the diaper dropped on the
        // lips settles at (3.17, -1.78, 0.00), keeps its Drag and does not show Old_Diper.
        Play.More("drag Soother onto Lips", "wait 1", "click Button_03", "click Button_02", "wait 1", "drag Diper_New onto Lips");
        Assert.Equal("(3.17, -1.78, 0.00)", Where("Diper_New"));
        Assert.NotNull(Get<Drag>("Diper_New"));
        Assert.False(Shown("Old_Diper") || Get<tk2dButton>("Button_03").enabled);
    }
}
