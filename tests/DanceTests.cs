/*
 * Exercises level four, the dance: four buttons must be pressed in order, each starting a dance on
 * the baby and the five lights and disabling itself, and after eight seconds the dance stops and
 * the next button and its green glow come on. After the fourth dance the next-scene button moves
 * in and level five opens. The second test checks that a button pressed out of turn, or pressed
 * again during its own dance, changes nothing.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class DanceTests
{
    /// <summary>
    /// True only when the Baby animator and every one of Light_1 to Light_5 are enabled at once.
    /// </summary>
    static bool Dancing => Get<Animator>("Baby").enabled && Enumerable.Range(1, 5).All(light => Get<Animator>("Light_" + light).enabled);

    [Fact]
    public void DanceRunsFourDancesInTurnToTheUnlockOfLevelFive()
    {
        StartLevel(4);
        Assert.EndsWith("scene Dance\nad: banner BOTTOM\n", Output);
        string[] dances = { "Baby_Step_!", "dance_anime2", "Dance3", "Dance_4" };
        for (int button = 1; button <= 4; button++)
        {
            Play.More($"click Button_0{button}");
            Assert.True(Dancing);
            Assert.Equal(dances[button - 1], Get<Animator>("Baby").state);
            Assert.False(Get<tk2dButton>($"Button_0{button}").enabled);
            Play.More("wait 8");
            Assert.False(Get<Animator>("Baby").enabled || Get<Animator>("Light_1").enabled || Get<SpriteRenderer>($"Green_Button0{button}").enabled);
            if (button < 4)
                Assert.True(Get<tk2dButton>($"Button_0{button + 1}").enabled && Get<SpriteRenderer>($"Green_Button0{button + 1}").enabled);
        }
        Play.More("wait 1");
        Assert.Equal("(3.33, 1.31, 0.00)", Where("Next_Scene_BTN"));

        AssertNextOpens(5);
    }

    [Fact]
    public void ALaterButtonDoesNothingBeforeTheDanceBeforeItEnds()
    {
        StartLevel(4);
        // Button_02 before any dance and Button_01 during its own dance are both ignored, so eight
        // seconds after the first click the first dance has ended and only Button_02, not
        // Button_03, has been enabled.
        Play.More("click Button_02", "click Button_01", "wait 4", "click Button_01", "click Button_02");
        Assert.Equal("Baby_Step_!", Get<Animator>("Baby").state);
        Play.More("wait 4");
        Assert.False(Dancing);
        Assert.False(Get<tk2dButton>("Button_03").enabled);
    }
}
