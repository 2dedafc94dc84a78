/*
 * Scene builders for the menu and level select, plus the helpers every builder uses. Obj registers
 * a named object with its components. Button adds a tk2dButton with a target object and message
 * name, and UIButton adds a UIButtonClick that runs a delegate. At, Off, Hidden and In return the
 * object they change, so calls chain. Off needs its component already added.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>Stands for a uGUI Button: a click on its object calls what the scene wired to it.</summary>
public class UIButtonClick : MonoBehaviour
{
    public Action onClick;

    /// <summary>
    /// A click sends OnMouseDown then OnMouseUp, so only the release runs the action; dragging this
    /// object also runs it on release.
    /// </summary>
    void OnMouseUp() => onClick();
}

/// <summary>What the game's scene files hold: objects, components, Inspector values and button wiring.</summary>
public static partial class Scenes
{
    public static void MainMenu()
    {
        Tk2dCamera();
        var menu = Obj("MainScene").AddComponent<MainScene>();
        menu.play_Btn = Button("play_Btn", menu, "BtnPlayFunction");
        menu.RateUS = Button("RateUS", menu, "Rate_US");
        menu.more_Fun = Button("more_Fun", menu, "More_Fun");
        var exit = ExitDialog();
        exit.playOfMainPage = menu.play_Btn;
        exit.rateOfMainPage = menu.RateUS;
        exit.moreFunOfMainPage = menu.more_Fun;
        // The background music is playing as soon as the scene is built, before any Start runs.
        Obj("BgSound", typeof(AudioSource), typeof(BgSoundScript)).GetComponent<AudioSource>().Play();
    }

    public static void Selection()
    {
        Tk2dCamera();
        foreach (var effect in new[] { "effectsPartical", "Hit_Right_Arrow", "Hit_Left_Arrow", "Spiral" })
            Obj(effect, typeof(ParticleSystem));
        var picker = Obj("SelectionScene").AddComponent<SelectionScene>();
        Button("Right_Arrow", picker, "right_Move_Btn_Fun");
        Button("Left_Arrow", picker, "left_Move_Btn_Fun");
        string[] handlers = { "First_Selection", "Second_Selection", "Third_Selection", "Fourth_Selection", "Fifth_Selection" };
        picker.frame_images = new GameObject[5];
        picker.Green_Higlight_points = new GameObject[5];
        for (int level = 1; level <= 5; level++)
        {
            // Only level 1 has an enabled button and a visible frame and highlight; levels 2 to 5
            // get a Lock child and an ElneRex_Rewarded_tk2d component, and start hidden.
            var frame = picker.frame_images[level - 1] = Button("Level_" + level, picker, handlers[level - 1], level == 1);
            picker.Green_Higlight_points[level - 1] = Obj("Highlight_" + level);
            if (level > 1)
            {
                Obj("Lock_" + level).In(frame);
                frame.AddComponent<ElneRex_Rewarded_tk2d>();
                Hidden(frame);
                Hidden(picker.Green_Higlight_points[level - 1]);
            }
        }
    }

    public static void Loading() => Obj("LoadingScene").AddComponent<LoadingScene>();

    static void Tk2dCamera() => Obj("tk2dCamera", typeof(tk2dCamera));

    /// <summary>The exit dialog; the level scenes leave its main-page button fields null.</summary>
    static ExitPopUp ExitDialog()
    {
        // The AudioSource is added first so that the GetComponent below finds it.
        var exit = Obj("ExitPopUp", typeof(AudioSource)).AddComponent<ExitPopUp>();
        exit.buttonAudioSource = exit.gameObject.GetComponent<AudioSource>();
        exit.buttonClickSound = new AudioClip();
        exit.arrayOfColors = new[] { new Color(1, 0, 0), new Color(0, 1, 0), new Color(0, 0, 1), new Color(1, 1, 0),
            new Color(0, 1, 1), new Color(1, 0, 1), new Color(1, 0.5f, 0) };
        exit.ExitPopBg = Obj("ExitPopBg", typeof(Image));
        // Each dialog button is bound to this ExitPopUp instance's method and parented to
        // ExitPopBg, so Find reaches it only while that background is active.
        UIButton("Yes", exit.YesButton).In(exit.ExitPopBg);
        UIButton("No", exit.NoButton).In(exit.ExitPopBg);
        UIButton("Rate", exit.rateButton).In(exit.ExitPopBg);
        UIButton("MoreFun", exit.moreFunButton).In(exit.ExitPopBg);
        return exit;
    }

    static GameObject Obj(string name, params Type[] components)
    {
        var created = new GameObject(name);
        foreach (var type in components)
            created.AddComponent(type);
        return created;
    }

    /// <summary>
    /// The extra components are added before tk2dButton; with on false the button exists, but its
    /// tk2dButton is disabled.
    /// </summary>
    static GameObject Button(string name, MonoBehaviour target, string message, bool on = true, params Type[] components)
    {
        var button = Obj(name, components).AddComponent<tk2dButton>();
        button.targetObject = target.gameObject;
        button.messageName = message;
        button.enabled = on;
        return button.gameObject;
    }

    static GameObject UIButton(string name, Action onClick)
    {
        var button = Obj(name).AddComponent<UIButtonClick>();
        button.onClick = onClick;
        return button.gameObject;
    }

    static GameObject At(this GameObject placed, float x, float y)
    {
        placed.transform.localPosition = new Vector3(x, y);
        return placed;
    }

    static GameObject Off<T>(this GameObject owner) where T : Behaviour
    {
        owner.GetComponent<T>().enabled = false;
        return owner;
    }

    static GameObject Hidden(GameObject hidden)
    {
        hidden.SetActive(false);
        return hidden;
    }

    static GameObject In(this GameObject child, GameObject parent)
    {
        // With the parent setter used here the child keeps its localPosition, so At gives an
        // offset from the parent whether it is called before or after In.
        child.transform.parent = parent.transform;
        return child;
    }
}
