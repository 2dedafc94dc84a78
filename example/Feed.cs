/*
 * Builds the feeding scene around a Feed_Scene script: four ingredient buttons, a kettle, a water
 * bottle, a milk box, a caramel box, a bowl, a spoon and the face parts. Grouped pieces are
 * parented with In and then placed with At, so their coordinates are offsets from the parent. Only
 * the hot water button, its shine and Glow_1 start on; the other buttons, indicators and animators
 * start off.
 */
using UnityEngine;

public static partial class Scenes
{
    public static void Feed()
    {
        Tk2dCamera();
        ExitDialog();
        var scene = Obj("Feed_Scene").AddComponent<Feed_Scene>();
        foreach (var effect in new[] { "Hit_03", "Hit_03 (1)", "Hit_03 (2)", "Hit_03 (3)", "Gud", "Steam_Particles", "shower_particl",
            "Caramal_Particle", "Milk_Particle", "Water_Particle" })
            Obj(effect, typeof(ParticleSystem));
        foreach (var indicator in new[] { "indicator", "indicator_Adding", "indicator_eating" })
            Obj(indicator, typeof(SpriteRenderer), typeof(Animator)).Off<SpriteRenderer>().Off<Animator>();
        for (int glow = 1; glow <= 4; glow++)
            Obj("Glow_" + glow, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().enabled = glow == 1;
        Button("Hot_Water_Btn", scene, "Hot_Water_btn_Fun", true, typeof(_2dxFX_Shiny_Reflect));
        Button("Water_Btn", scene, "water_Btn_Fun", false, typeof(_2dxFX_Shiny_Reflect)).Off<_2dxFX_Shiny_Reflect>();
        Button("Caramal_Btn", scene, "Caramal_Btn_Fun", false, typeof(_2dxFX_Shiny_Reflect)).Off<_2dxFX_Shiny_Reflect>();
        Button("Milk_Btn", scene, "Milk_Btn_Function", false, typeof(_2dxFX_Shiny_Reflect)).Off<_2dxFX_Shiny_Reflect>();
        Button("Next_Scene_BTN", scene, "Nxt_Btn_Fun").At(-3.14f, 5);

        // The kettle root's collider and animator are off, but the Kettle child keeps an enabled
        // collider and the Kettle tag, so a drag onto Kettle can register a hit while a drag onto
        // Water_Kettle cannot.
        var kettle = Obj("Water_Kettle", typeof(BoxCollider), typeof(Animator)).At(6.36f, -1.05f).Off<BoxCollider>().Off<Animator>();
        Obj("Kettle", typeof(BoxCollider)).In(kettle).tag = "Kettle";
        Button("Kettle_Lid", scene, "Kettle_Lid", false, typeof(Animator)).In(kettle).At(0.078f, 0.332f).Off<Animator>();
        Obj("Kettle_indicator", typeof(Animator)).In(kettle).Off<Animator>();
        var bottle = Obj("Water_Bottle").At(-6.95f, -1.05f);
        Obj("Bottle", typeof(BoxCollider), typeof(FeedCollider)).In(bottle);
        Obj("Bottle_Lid").In(bottle).At(0, 0.7f);

        var bowl = Obj("Bowl", typeof(BoxCollider)).At(0, -6);
        bowl.tag = "Bowl";
        // The three bowl contents start at zero x and y scale, so they take up no area until
        // something changes their scale.
        foreach (var content in new[] { "bowl_Caramel", "bowl_Milk", "bowl_Water" })
            Obj(content).In(bowl).transform.localScale = new Vector3(0, 0, 1);
        Obj("Mixing_Feed", typeof(Animator)).In(bowl).Off<Animator>();
        Obj("Caramal_Box", typeof(BoxCollider), typeof(CaramalCollider)).At(6.33f, -1);
        var milk = Obj("Milk_Box").At(5.71f, -0.71f);
        Obj("MilkBox", typeof(BoxCollider), typeof(MilkCollider)).In(milk);
        Obj("MilkBox_Lid").In(milk).At(-0.1f, 0.82f);

        var spoon = Obj("mix-spoon", typeof(BoxCollider), typeof(Eating_Collider)).At(6, 0.98f);
        Obj("Eating").In(spoon).transform.localScale = new Vector3(0, 0, 1);
        Obj("Head", typeof(Animator));
        Obj("Lip_Collider", typeof(BoxCollider)).At(-2, 1);
        Obj("Lip_Weeping", typeof(SpriteRenderer));
        Obj("Lip_Smilling", typeof(SpriteRenderer)).Off<SpriteRenderer>();
        // The eye sprite is handed straight to the spoon's Eating_Collider rather than looked up
        // by name.
        spoon.GetComponent<Eating_Collider>().EyeClosed = Obj("EyeClosed", typeof(SpriteRenderer));
    }
}
