using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the start as a player would: lines of typed input, from the Menu.</summary>
static class Game
{
    /// <summary>Starts anew at the Menu, plays the lines and returns the last screen.</summary>
    public static string Run(params string[] lines) => lines.Aggregate(Play.Begin(), (_, line) => Play.Line(line));

    public static string Then(params string[] lines) => lines.Aggregate("", (_, line) => Play.Line(line));

    public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(o => o.name == name);

    public static Vector3 At(string name) => Find(name).transform.position;

    public static bool[] Shown(string name)
    {
        var parent = Find(name).transform;
        return Enumerable.Range(0, parent.childCount).Select(i => parent.GetChild(i).gameObject.activeSelf).ToArray();
    }
}
