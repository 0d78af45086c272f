using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads the example's scene once, before any test, with this machine's settings for the Java side, and runs jobs
/// in it through a frame of the engine, giving back what was logged.
/// </summary>
static class Scene
{
    public static string startLog;

    [ModuleInitializer]
    internal static void Load()
    {
        Set("DEVICE_ID", "device-1");
        Set("CHANNEL", "CMCC");
        new GameObject("Receiver").AddComponent<Receiver>();
        startLog = Run(Program.LoadScene);
    }

    public static void Set(string setting, string value)
    {
        Environment.SetEnvironmentVariable("ANDROID_" + setting, value);
    }

    public static string Run(Action job)
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            job();
            Engine.Update();
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString();
    }

    /// <summary>What the Receiver object was answered, in order.</summary>
    public static List<string> Answers(string log)
    {
        return log.Split(Environment.NewLine).Where(line => line.StartsWith("Receiver: ")).Select(line => line.Substring(10)).ToList();
    }
}

/// <summary>Takes the answers that a job sends to the object and method handed in.</summary>
public class Receiver : MonoBehaviour
{
    void OnResult(string result)
    {
        Debug.Log("Receiver: " + result);
    }
}
