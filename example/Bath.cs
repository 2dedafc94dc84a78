/*
 * Builds the bath scene around a BathScene script. Its Shampoo, Soap, Towel and Shampoo_Bubble
 * fields are filled directly, and the collider scripts get references to the same objects. Buttons
 * carry message names for BathScene. Most tools, effects, bubbles and drops start disabled or
 * hidden.
 */
using UnityEngine;

public static partial class Scenes
{
    public static void Bath()
    {
        Tk2dCamera();
        ExitDialog();
        var scene = Obj("BathScene").AddComponent<BathScene>();
        foreach (var effect in new[] { "Hit_03", "Gud", "Gud (1)", "shower_particl" })
            Obj(effect, typeof(ParticleSystem));
        Obj("Tap_2", typeof(Animator)).Off<Animator>();
        Button("Tap", scene, "On_Click_Tap", true, typeof(Animator));
        var water = Obj("Water", typeof(BoxCollider), typeof(Animator)).Off<Animator>();
        water.tag = "water";
        water.transform.localScale = new Vector3(0.94f, 0.1f, 1);
        Obj("Baby", typeof(Animator));
        Obj("indicator", typeof(SpriteRenderer), typeof(Animator)).Off<SpriteRenderer>().Off<Animator>();
        // The three tool buttons start with their tk2dButton disabled (the false argument) and
        // their animators off, so only the Tap button is enabled at first.
        Button("Shampoo_Bottle", scene, "shampoo_BTN_Fun", false, typeof(SpriteRenderer), typeof(Animator)).Off<Animator>();
        Button("Soap_BTN", scene, "Soap_BTN_Fun", false, typeof(SpriteRenderer), typeof(Animator)).Off<Animator>();
        Button("towel_btn", scene, "Towel_BTN_Fun", false, typeof(SpriteRenderer), typeof(Animator)).Off<Animator>();
        Button("Next_Scene_BTN", scene, "Nxt_Btn_Fun");
        // One object has three holders: BathScene.Shampoo_Bubble here, ShampooCollider below and
        // the one-element soap array of ShowerCollider.
        var foam = scene.Shampoo_Bubble = Hidden(Obj("Shampoo_Bubbles", typeof(SpriteRenderer)));
        scene.Shampoo = Hidden(Obj("Shampoo", typeof(SpriteRenderer), typeof(BoxCollider), typeof(ShampooCollider)).At(4, -2));
        scene.Shampoo.GetComponent<ShampooCollider>().Shampoo_Bubbles = foam;
        scene.Soap = Hidden(Obj("Soap", typeof(SpriteRenderer), typeof(BoxCollider), typeof(SoapCollider)).At(4, 1));
        scene.Soap.GetComponent<SoapCollider>().Eye_Closing = Hidden(Obj("Eye_Closing"));
        scene.Towel = Hidden(Obj("Towel", typeof(SpriteRenderer)).At(-4, 1.5f));
        var shower = Obj("Shower", typeof(BoxCollider)).At(8.13f, -1.85f).Off<BoxCollider>();
        Obj("Shower_Collider", typeof(BoxCollider), typeof(ShowerCollider)).In(shower).Off<BoxCollider>()
            .GetComponent<ShowerCollider>().soap = new[] { foam };
        // Sixteen bubbles form a 4 by 4 grid: bubble % 4 gives the column and integer division
        // bubble / 4 the row, so bubble 6 sits at (0.5, -0.5); x spans -1.5 to 1.5 and y spans -1
        // to 0.5.
        for (int bubble = 0; bubble < 16; bubble++)
            Obj("SoapBubble_" + (bubble + 1), typeof(SpriteRenderer), typeof(BoxCollider))
                .At(bubble % 4 - 1.5f, bubble / 4 * 0.5f - 1).Off<SpriteRenderer>().tag = "SoapBubble";
        for (int drop = 1; drop <= 4; drop++)
            Obj("WaterDrop_" + drop, typeof(SpriteRenderer), typeof(BoxCollider))
                .At(drop - 2.5f, 1).Off<SpriteRenderer>().Off<BoxCollider>().tag = "WaterDrop";
    }
}
