/*
 * Builds the dance scene: five Light objects with animators off go into
 * DanceScene.Lighting_Objects, and four numbered buttons carry the Dance_Btn0N_Fun messages.
 */
using UnityEngine;

public static partial class Scenes
{
    public static void Dance()
    {
        Tk2dCamera();
        ExitDialog();
        var scene = Obj("DanceScene").AddComponent<DanceScene>();
        scene.Baby = Obj("Baby", typeof(Animator)).Off<Animator>();
        scene.Lighting_Objects = new GameObject[5];
        for (int light = 0; light < 5; light++)
            scene.Lighting_Objects[light] = Obj("Light_" + (light + 1), typeof(Animator)).Off<Animator>();
        foreach (var effect in new[] { "Hit_03", "Hit_03 (1)", "Hit_03 (2)", "Hit_03 (3)" })
            Obj(effect, typeof(ParticleSystem));
        for (int button = 1; button <= 4; button++)
        {
            // Only button 1 starts enabled, with its matching green highlight shown.
            Button($"Button_0{button}", scene, $"Dance_Btn0{button}_Fun", button == 1);
            Obj($"Green_Button0{button}", typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().enabled = button == 1;
        }
        Button("Next_Scene_BTN", scene, "Nxt_Btn_Fun").At(3.33f, 5);
    }
}
