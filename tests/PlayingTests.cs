/*
 * Exercises level one, toy play: the rolling baby turns into the crying sitting baby after 3.5
 * seconds, then a toy button brings its toy, riding runs out the timer, and the soother dragged
 * into the mouth stops the crying before level two opens. The second test checks what happens when
 * a toy's time runs out: only the horse and the drum move away, while the ball stays and the
 * next-scene button arrives after any toy.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class PlayingTests
{
    [Fact]
    public void ToyPlayRunsFromTheRollingBabyToTheUnlockOfLevelTwo()
    {
        StartLevel(1);
        Assert.True(Obj("rolling_child").activeSelf);
        Play.More("wait 3.5");
        Assert.False(Obj("rolling_child").activeSelf);
        Assert.True(Obj("sitting_child").activeSelf);
        Assert.True(Get<AudioSource>("hungry-baby").isPlaying);
        Assert.EndsWith("scene Playing\nad: banner BOTTOM_CENTER\n", Output);

        // Choosing the horse shows Horse and its controller but not the drum.
        Play.More("click Toy_Btn_1");
        Assert.True(Get<AudioSource>("click-9").isPlaying);
        Assert.False(Get<ParticleSystem>("effectsPartical").isPlaying);
        Assert.True(Obj("Horse").activeSelf && Obj("Obj_Controller").activeSelf);
        Assert.False(Obj("Drum").activeSelf);
        // Five seconds after riding starts, the horse and controller animators are expected
        // stopped, with the timer still almost full.
        Play.More("click Ride_Btn", "wait 5");
        Assert.False(Get<Animator>("Horse").enabled || Get<Animator>("Obj_Controller").enabled);
        Assert.InRange(Get<Image>("Timer").fillAmount, 0.99f, 1f);
        // Ten seconds after unriding the timer and controller are hidden; two more seconds bring
        // the horse to its exit place.
        Play.More("click Un_Ride_Btn", "wait 10");
        Assert.False(Obj("Timer_Graphics").activeSelf || Obj("Obj_Controller").activeSelf);
        Play.More("wait 2");
        Assert.Equal("(0.38, -5.29, 0.00)", Where("Horse"));

        // The horse is the wrong target, so the soother keeps its Drag; only Baby_Mouth takes it.
        Play.More("click Soother_Btn", "wait 3", "drag Soother onto Horse");
        Assert.False(Get<Animator>("Soother").enabled);
        Assert.NotNull(Get<Drag>("Soother"));
        Play.More("drag Soother onto Baby_Mouth");
        // World position here, unlike Where, which gives local position.
        Assert.Equal("(3.43, -0.16, 0.00)", Obj("Soother").transform.position.ToString());
        Assert.Null(Get<Drag>("Soother"));
        Assert.False(Get<BoxCollider>("Soother").enabled || Get<AudioSource>("hungry-baby").isPlaying);

        AssertNextOpens(2);
    }

    [Fact]
    public void WhenTimeRunsOutOnlyTheHorseAndTheDrumLeaveAndAnyToyBringsTheNextButton()
    {
        StartLevel(1);
        // Twelve seconds with the ball leaves it in place at (0.00, -1.00, 0.00), while the drum's
        // twelve seconds stop its animator and move it away; the next button sits at the same spot
        // after either.
        Play.More("click Toy_Btn_3", "wait 12");
        Assert.False(Obj("Timer_Graphics").activeSelf);
        Assert.Equal("(0.00, -1.00, 0.00)", Obj("Ball").transform.position.ToString());
        Assert.Equal("(3.38, -2.28, 0.00)", Obj("Next_Scene_BTN").transform.position.ToString());
        Play.More("click Toy_Btn_2", "wait 12");
        Assert.False(Get<Animator>("Drum").enabled);
        Assert.Equal("(-1.00, -2.54, 0.00)", Obj("Drum").transform.position.ToString());
        Assert.Equal("(3.38, -2.28, 0.00)", Obj("Next_Scene_BTN").transform.position.ToString());
    }
}
