using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the example afresh and types commands into it, as a user would.</summary>
static class Play
{
    static StringWriter output;

    public static string Run(params string[] commands)
    {
        Console.SetOut(output = new StringWriter());
        Game.Start();
        More(commands);
        return Output;
    }

    /// <summary>From the menu through the picker into a level, each level before it left by its next button.</summary>
    public static void StartLevel(int level)
    {
        Run("click play_Btn");
        for (int open = 1; ; open++)
        {
            for (int arrow = 1; arrow < open; arrow++)
                More("click Right_Arrow");
            More($"click Level_{open}", "wait 2");
            if (open == level)
                return;
            More("click Next_Scene_BTN");
        }
    }

    public static void More(params string[] commands)
    {
        foreach (var command in commands)
            Game.Do(command);
    }

    public static string Output => output.ToString().ReplaceLineEndings("\n");

    public static GameObject Obj(string name) => Engine.Objects.OrderBy(o => !o.activeInHierarchy).First(o => o.name == name);

    /// <summary>The level's next button shows an ad and goes back to the picker, where the given level is now open.</summary>
    public static void AssertNextOpens(int level)
    {
        More("click Next_Scene_BTN");
        var logged = string.Concat(Enumerable.Range(1, level - 1).Select(unlocked => unlocked + "\n"));
        Assert.EndsWith("ad: interstitial\nscene LoadingScene\nscene Selection\nad: banner BOTTOM_CENTER\n" + logged, Output);
        Assert.True(Get<tk2dButton>("Level_" + level).enabled);
    }

    public static string Where(string name) => Obj(name).transform.localPosition.ToString();

    public static T Get<T>(string name) where T : class => Obj(name).GetComponent<T>();
}
