/*
 * Exercises level three, feeding: SpoonReady plays the hot-water, caramel, milk and water steps
 * with the waits each needs, leaving the mixed bowl and a draggable spoon. Feeding then alternates
 * dragging the spoon onto Bowl to fill it and onto Lip_Collider to feed. The first test expects
 * four fill-and-feed rounds to make the baby smile and level four open; the second checks that a
 * feed counts only after a fill.
 */
using UnityEngine;
using Xunit;
using static Play;

public class FeedTests
{
    static void SpoonReady()
    {
        StartLevel(3);
        Play.More("click Hot_Water_Btn", "wait 2", "click Water_Btn", "wait 2", "drag Bottle onto Kettle", "wait 7", "click Kettle_Lid", "wait 13",
            "click Caramal_Btn", "wait 2", "drag Caramal_Box onto Bowl", "wait 5", "click Milk_Btn", "wait 4", "drag MilkBox onto Bowl", "wait 8",
            "drag Water_Kettle onto Bowl", "wait 12");
    }

    [Fact]
    public void FeedingRunsFromTheHotWaterToTheUnlockOfLevelFour()
    {
        SpoonReady();
        Assert.Contains("scene Feed\nad: banner TOP\n", Output);
        // Seven local positions are joined into one string, so a single failure shows every
        // object's place at once.
        Assert.Equal("(-6.95, -1.05, 0.00)(0.00, 0.70, 0.00)(0.00, -1.50, 0.00)(6.33, -1.00, 0.00)(5.71, -0.71, 0.00)(6.17, -1.05, 0.00)(1.43, 0.98, 0.00)",
            Where("Water_Bottle") + Where("Bottle_Lid") + Where("Bowl") + Where("Caramal_Box") + Where("Milk_Box") + Where("Water_Kettle") + Where("mix-spoon"));
        Assert.Equal("(0.70, 0.70, 1.00)", Obj("bowl_Milk").transform.localScale.ToString());
        Assert.Equal("(0.70, 0.70, 1.00)", Obj("bowl_Water").transform.localScale.ToString());
        // Once the water is poured, both kettle colliders and the lid button are expected off.
        Assert.False(Get<BoxCollider>("Kettle").enabled || Get<BoxCollider>("Water_Kettle").enabled || Get<tk2dButton>("Kettle_Lid").enabled);
        Assert.NotNull(Get<Drag>("mix-spoon"));

        // Four rounds, each a fill followed by a feed; after the fourth the spoon loses its Drag
        // component.
        for (int feed = 0; feed < 4; feed++)
            Play.More("drag mix-spoon onto Bowl", "drag mix-spoon onto Lip_Collider");
        Assert.True(Get<SpriteRenderer>("Lip_Smilling").enabled);
        Assert.False(Get<SpriteRenderer>("Lip_Weeping").enabled || Get<Animator>("Head").enabled || Get<SpriteRenderer>("EyeClosed").enabled);
        Assert.Null(Get<Drag>("mix-spoon"));
        Play.More("wait 1");
        Assert.Equal("(-3.14, 1.00, 0.00)", Where("Next_Scene_BTN"));

        AssertNextOpens(4);
    }

    [Fact]
    public void EachFeedNeedsAFillOfTheSpoonBeforeIt()
    {
        SpoonReady();
        // Traced: the first lip drag has no fill before it and is ignored, the double Bowl counts
        // as one fill, and the second lip drag in a row is ignored too, so only three feeds count;
        // the spoon keeps its Drag and the weeping lips show until one more fill and feed makes
        // the fourth.
        Play.More("drag mix-spoon onto Lip_Collider", "drag mix-spoon onto Bowl", "drag mix-spoon onto Bowl", "drag mix-spoon onto Lip_Collider",
            "drag mix-spoon onto Lip_Collider", "drag mix-spoon onto Bowl", "drag mix-spoon onto Lip_Collider", "drag mix-spoon onto Bowl",
            "drag mix-spoon onto Lip_Collider", "wait 1");
        Assert.Equal("(0.00, 0.00, 1.00)", Obj("Eating").transform.localScale.ToString());
        Assert.NotNull(Get<Drag>("mix-spoon"));
        Assert.True(Get<SpriteRenderer>("Lip_Weeping").enabled);
        Play.More("drag mix-spoon onto Bowl", "drag mix-spoon onto Lip_Collider");
        Assert.Null(Get<Drag>("mix-spoon"));
    }
}
