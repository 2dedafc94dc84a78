/*
 * Drives the game from text commands. Start registers the scene builders, and their order sets the
 * build indices (MainMenu is 0, LoadingScene 7). It then requests index 0 and runs a first Step.
 * Do performs one command (click, drag, key, wait or show) against the objects and ends with Step.
 * Step advances a frame and keeps running frames while a scene load is pending.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>The host: loads build index 0 and plays the game from typed commands.</summary>
public static class Game
{
    public static void Start()
    {
        Engine.Reset();
        Engine.AddScene("MainMenu", Scenes.MainMenu);
        Engine.AddScene("Selection", Scenes.Selection);
        Engine.AddScene("Playing", Scenes.Playing);
        Engine.AddScene("Bath", Scenes.Bath);
        Engine.AddScene("Feed", Scenes.Feed);
        Engine.AddScene("Dance", Scenes.Dance);
        Engine.AddScene("Sleeping", Scenes.Sleeping);
        Engine.AddScene("LoadingScene", Scenes.Loading);
        SceneManager.LoadScene(0);
        Step();
    }

    public static void Do(string line)
    {
        var words = line.Split(' ', 2);
        var rest = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "click":
                if (Active(rest) is GameObject clicked)
                    Engine.Click(clicked);
                break;
            case "drag":
                // Anything other than exactly two names around " onto " does nothing.
                var names = rest.Split(" onto ");
                if (names.Length == 2 && Active(names[0]) is GameObject dragged && Active(names[1]) is GameObject target)
                    Engine.Drag(dragged, target);
                break;
            case "key":
                // The key is held for exactly one frame, because Step clears the held keys after
                // its first frame.
                if (Enum.TryParse(rest, true, out KeyCode key))
                    Input.held.Add(key);
                break;
            case "wait":
                // "wait 1" gives round(1 / (1/30)) = 30 frames: the loop runs 29 and the closing
                // Step runs the thirtieth; an unparsable or very small value leaves only Step's
                // frame.
                float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds);
                for (int frames = (int)Math.Round(seconds / Engine.FrameTime); frames > 1; frames--)
                    Engine.Frame();
                break;
            case "show":
                // Active objects sort first, so an active match wins over an inactive one with the
                // same name; the message appears only when no object has that name.
                var shown = Engine.Objects.OrderBy(o => !o.activeInHierarchy).FirstOrDefault(o => o.name == rest);
                Console.WriteLine(shown == null ? "no active object " + rest : Describe(shown));
                break;
            default:
                Console.WriteLine("unknown command: " + line);
                break;
        }
        Step();
    }

    static void Step()
    {
        Engine.Frame();
        Input.held.Clear();
        // A load requested during the frame is finished here; if the new scene's Start requests
        // another load, as LoadingScene does, the loop runs again.
        while (Engine.Loading)
            Engine.Frame();
    }

    static GameObject Active(string name)
    {
        var found = GameObject.Find(name);
        if (found == null)
            Console.WriteLine("no active object " + name);
        return found;
    }

    static string Describe(GameObject shown)
    {
        var at = shown.transform;
        var line = $"{shown.name} {(shown.activeInHierarchy ? "active" : "inactive")} {at.position} local {at.localPosition} scale {at.localScale} angles {at.localEulerAngles}";
        foreach (var component in shown.GetComponents<Component>().Where(c => c is not Transform))
            line += " | " + component.GetType().Name + component switch
            {
                ParticleSystem particles => particles.isPlaying ? " playing" : " stopped",
                AudioSource audio => audio.isPlaying ? " playing" : " stopped",
                Animator animator => (animator.enabled ? " on" : " off") + (animator.state == "" ? "" : " " + animator.state),
                Image image => (image.enabled ? " on " : " off ") + image.color + string.Create(CultureInfo.InvariantCulture, $" fill {image.fillAmount:0.00}"),
                Behaviour behaviour => behaviour.enabled ? " on" : " off",
                _ => ""
            };
        return line;
    }
}
