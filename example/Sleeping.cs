/*
 * Builds the sleeping scene: Sleeping_Scene receives the soother, diaper and feeder objects, each
 * with a collider script, plus the hidden Night and EyeClosed objects. Lips and Pamper carry the
 * tags eatingLips and Pamper.
 */
using UnityEngine;

public static partial class Scenes
{
    public static void Sleeping()
    {
        Tk2dCamera();
        ExitDialog();
        var scene = Obj("Sleeping_Scene").AddComponent<Sleeping_Scene>();
        Obj("hungry-baby", typeof(AudioSource));
        foreach (var effect in new[] { "Hit_03", "Hit_03 (1)", "Hit_03 (2)", "Hit_03 (3)", "effectsPartical" })
            Obj(effect, typeof(ParticleSystem));
        scene.Soother = Obj("Soother", typeof(BoxCollider), typeof(Animator), typeof(SootherCollider)).At(6.62f, 0.346f).Off<Animator>();
        scene.Diper = Obj("Diper_New", typeof(BoxCollider), typeof(SpriteRenderer), typeof(DiperCollider)).At(6.71f, -1.78f);
        scene.Feeder = Obj("Feeder", typeof(BoxCollider), typeof(Animator), typeof(FeederCollider)).At(6.42f, -0.52f).Off<Animator>();
        scene.Night = Hidden(Obj("Night"));
        scene.EyeClosed = Hidden(Obj("EyeClosed"));
        Obj("Lips", typeof(BoxCollider)).At(0, 0.3f).tag = "eatingLips";
        Obj("Pamper", typeof(BoxCollider)).At(0, -1.5f).tag = "Pamper";
        // Idea starts at zero x and y scale.
        Obj("Idea").transform.localScale = new Vector3(0, 0, 1);
        Obj("Character", typeof(Animator));
        foreach (var sprite in new[] { "Glow_01", "Glow_02", "Glow_03", "Glow_04", "Old_Diper", "blanket", "Lips_sleeping", "Lip_Worry", "Lips_Smilling" })
            Obj(sprite, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().enabled = sprite == "Glow_01" || sprite == "Lip_Worry";
        string[] handlers = { "Soother_Btn_Fun", "Pamper_Btn_Fun", "Feeder_Btn_Fun", "Blanket_Btn_Fun" };
        for (int button = 1; button <= 4; button++)
            Button($"Button_0{button}", scene, handlers[button - 1], button == 1);
        Button("Next_Scene_BTN", scene, "Nxt_Btn_Fun").At(3.23f, 5);
    }
}
