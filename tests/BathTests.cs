/*
 * Exercises level two, the bath, reaching it through StartLevel(2) and then the fixed tap, shampoo
 * and soap script in SoapStep, and checking object state through Play's name lookups. The first
 * test walks the soap pass over sixteen bubbles, the shower pass over the same bubbles and the
 * towel through to the unlock of level three. The second checks that touching a bubble twice does
 * not count twice.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class BathTests
{
    /// <summary>
    /// The later positions and states assume this exact order of inputs and these waits; shortening
    /// a wait can leave a timed step unfinished when the next input arrives.
    /// </summary>
    static void SoapStep()
    {
        StartLevel(2);
        Play.More("click Tap", "wait 5", "click Soap_BTN", "click Shampoo_Bottle", "wait 1", "drag Shampoo onto Water", "wait 7", "click Soap_BTN", "wait 1");
    }

    /// <summary>
    /// Each number becomes its own drag, in the given order, so repeats are kept: DragOnto("Soap",
    /// 1, 1, 2) sends three drags, two of them onto SoapBubble_1.
    /// </summary>
    static void DragOnto(string dragged, params int[] bubbles) => Play.More(bubbles.Select(b => $"drag {dragged} onto SoapBubble_{b}").ToArray());

    [Fact]
    public void BathRunsFromTheTapToTheUnlockOfLevelThree()
    {
        SoapStep();
        Assert.Contains("scene Bath\nad: banner TOP\n", Output);
        Assert.Equal("Tap_Movement", Get<Animator>("Tap").state);
        Assert.Equal("(0.94, 1.08, 1.00)", Obj("Water").transform.localScale.ToString());
        Assert.Equal("(3.88, -0.26, 0.00)", Where("Shampoo"));
        Assert.False(Get<SpriteRenderer>("Shampoo").enabled);
        Assert.True(Obj("Shampoo_Bubbles").activeSelf);
        Assert.Equal("(2.00, 0.50, 0.00)", Where("Soap"));
        Assert.Equal("Soap_Indi", Get<Animator>("indicator").state);

        // The water is not a soap target, so the soap stays at (2.00, 0.50, 0.00).
        Play.More("drag Soap onto Water");
        Assert.Equal("(2.00, 0.50, 0.00)", Where("Soap"));
        // After the sixteenth bubble the soap loses its Drag component and Eye_Closing is shown.
        DragOnto("Soap", Enumerable.Range(1, 16).ToArray());
        Assert.True(Obj("Eye_Closing").activeSelf);
        Assert.Null(Get<Drag>("Soap"));
        Play.More("wait 5");
        Assert.False(Get<SpriteRenderer>("Soap").enabled);
        // Touched bubbles turn their colliders off, as the second test shows; after this wait
        // every SoapBubble collider is expected on again, together with Shower_Collider, ready for
        // the shower pass.
        Assert.All(Engine.Objects.Where(o => o.tag == "SoapBubble"), bubble => Assert.True(bubble.GetComponent<BoxCollider>().enabled));
        Assert.True(Get<BoxCollider>("Shower_Collider").enabled);

        DragOnto("Shower", Enumerable.Range(1, 16).ToArray());
        Assert.False(Get<SpriteRenderer>("Shampoo_Bubbles").enabled);
        Assert.False(Get<ParticleSystem>("shower_particl").isPlaying);
        Assert.All(Engine.Objects.Where(o => o.tag == "WaterDrop"), drop => Assert.True(drop.GetComponent<SpriteRenderer>().enabled));
        Play.More("wait 2", "click towel_btn", "wait 1");
        Assert.Equal("(8.13, -1.85, 0.00)", Where("Shower"));
        Assert.Equal("(-2.30, 1.50, 0.00)", Where("Towel"));
        Assert.NotNull(Get<Drag>("Towel"));

        AssertNextOpens(3);
    }

    [Fact]
    public void ABubbleTouchedTwiceCountsOnce()
    {
        SoapStep();
        // Bubble 1 is sent twice and 16 is left out, so sixteen drags reach only fifteen bubbles:
        // the soap keeps its Drag and exactly one bubble collider stays enabled.
        DragOnto("Soap", 1, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15);
        Assert.NotNull(Get<Drag>("Soap"));
        Assert.Equal(1, Engine.Objects.Count(o => o.tag == "SoapBubble" && o.GetComponent<BoxCollider>().enabled));
        DragOnto("Soap", 16);
        Assert.Null(Get<Drag>("Soap"));
        // Since the Bath banner exactly one line, 1, is expected to have been written across the
        // soap pass and these shower drags.
        Play.More("wait 5", "drag Shower onto SoapBubble_1", "drag Shower onto Soap");
        Assert.True(Get<BoxCollider>("Shower_Collider").enabled);
        Play.More("wait 3", "drag Shower onto SoapBubble_1");
        Assert.EndsWith("ad: banner TOP\n1\n", Output);
    }
}
