using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Loads a scene through the example's builders and plays typed commands on it, as a player would.
static class Play
{
    /// <summary>
    /// Shared by every test; it is one reason tests in this assembly run one at a time.
    /// </summary>
    static StringWriter output;

    public static void Scene(string scene)
    {
        // A new writer for each scene, so Output holds only text printed since the last load.
        output = new StringWriter();
        Console.SetOut(output);
        Host.Start(scene);
    }

    public static void Run(params string[] commands)
    {
        foreach (string command in commands) Host.Run(command);
    }

    public static string[] Next(int times) => Enumerable.Repeat("click NextButton", times).ToArray();

    /// <summary>
    /// Single throws if the path matches no object or more than one.
    /// </summary>
    public static GameObject Object(string path) => Host.Named(path).Single();

    public static bool Shown(string path) => Object(path).activeInHierarchy;

    /// <summary>
    /// Returns null when no object has a T, which tests use to check that something is gone.
    /// </summary>
    public static T One<T>() => Engine.scene.Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);

    public static int State => One<StateController>().currentState;

    public static int BuildIndex => SceneManager.GetActiveScene().buildIndex;

    public static string Output => output.ToString();
}
