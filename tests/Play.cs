using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the example's scenes and commands as a player would type them.</summary>
static class Play
{
    /// <summary>A fresh game on the menu, then the commands; returns what they printed.</summary>
    public static string Fresh(params string[] commands)
    {
        PlayerPrefs.DeleteAll();
        mainMenu.ScreenNo = 0;
        Time.timeScale = 1;
        cameraScript.gamePauseButton = false;
        collisionDetectionCar.CarCollision = false;
        Host.Release();
        Console.SetOut(TextWriter.Null);
        Example.Start();
        return Then(commands);
    }

    /// <summary>A fresh game, into level 1 through Play and the level 1 button.</summary>
    public static string Level1(params string[] commands)
    {
        return Fresh("tap 577 539", "tap 367 343") + Then(commands);
    }

    public static string Then(params string[] commands)
    {
        StringWriter said = new StringWriter();
        Console.SetOut(said);
        Array.ForEach(commands, Example.Do);
        return said.ToString();
    }

    /// <summary>What the last frame drew, a line an item.</summary>
    public static string Screen => string.Join("\n", Host.Drawn);

    public static Transform Find(string name) => GameObject.Find(name).transform;

    public static int Count(string said, string line) => Array.FindAll(said.Split('\n'), l => l == line).Length;
}
