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

    public static void More(params string[] commands)
    {
        foreach (var command in commands)
            Game.Do(command);
    }

    public static string Output => output.ToString().ReplaceLineEndings("\n");

    public static GameObject Obj(string name) => Engine.Objects.OrderBy(o => !o.activeInHierarchy).First(o => o.name == name);

    public static T Get<T>(string name) where T : class => Obj(name).GetComponent<T>();
}
