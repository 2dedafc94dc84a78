/*
 * Builds the playing scene, with PlayingScene on the Baby_Mouth object, which is tagged Soother.
 * The soother, the toys, the timer and the ride buttons' parent start hidden, so GameObject.Find
 * skips them; the script reaches them through its fields.
 */
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    public static void Playing()
    {
        Tk2dCamera();
        ExitDialog();
        foreach (var effect in new[] { "effectsPartical", "Hit_03" })
            Obj(effect, typeof(ParticleSystem));
        foreach (var sound in new[] { "hungry-baby", "click-9" })
            Obj(sound, typeof(AudioSource));
        var mouth = Obj("Baby_Mouth", typeof(BoxCollider)).At(3.425f, -0.16f);
        mouth.tag = "Soother";
        var scene = mouth.AddComponent<PlayingScene>();
        scene.rolling_child = Obj("rolling_child");
        scene.sitting_child = Hidden(Obj("sitting_child"));
        scene.Timer_Graphics = Hidden(Obj("Timer_Graphics"));
        scene.Timer = Obj("Timer", typeof(Image)).In(scene.Timer_Graphics).GetComponent<Image>();
        scene.Obj_Controller = Hidden(Obj("Obj_Controller", typeof(Animator)));
        Button("Ride_Btn", scene, "Ride_Object").In(scene.Obj_Controller);
        Button("Un_Ride_Btn", scene, "Un_Ride_Object").In(scene.Obj_Controller);
        scene.Soother = Hidden(Obj("Soother", typeof(Drag), typeof(Animator)).At(5, -2));
        UIButton("Soother_Btn", scene.soother_btn_Function);
        string[] toys = { "Horse", "Drum", "Ball", "Car", "Duck" };
        scene.Playing_Objects = new GameObject[5];
        for (int number = 1; number <= 5; number++)
        {
            // Toy n sits at x = n - 3, so Horse is at -2 and Duck at 2; only Horse and Drum carry
            // their names as tags.
            var toy = scene.Playing_Objects[number - 1] = Hidden(Obj(toys[number - 1], typeof(Animator)).At(number - 3, -1));
            toy.tag = number <= 2 ? toys[number - 1] : "Untagged";
            // The copy gives each lambda its own value; all the closures share one for-loop
            // variable, which ends at 6.
            int chosen = number;
            UIButton("Toy_Btn_" + number, () => { scene.On_Click_Playing_Object_Btn(chosen); scene.timer(10); });
        }
        Button("Next_Scene_BTN", scene, "Nxt_Btn_Fun").At(3.38f, -6);
    }
}
