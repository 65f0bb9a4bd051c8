using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test is a player's session of the example, from an empty save in a temporary file.
public abstract class Session : IDisposable
{
    readonly string savePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
    readonly StringWriter output = new StringWriter();

    protected Session()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", savePath);
        Console.SetOut(output);
        Program.Boot();
    }

    // Runs the commands and returns what they printed.
    protected string Play(params string[] commands)
    {
        int start = output.GetStringBuilder().Length;
        foreach(string command in commands){
            Program.Run(command);
        }
        return output.ToString().Substring(start);
    }

    // A run of the whole program, reading the commands from standard input.
    protected string Run(params string[] commands)
    {
        int start = output.GetStringBuilder().Length;
        Console.SetIn(new StringReader(string.Join("\n", commands)));
        Program.Main();
        return output.ToString().Substring(start);
    }

    protected static T Get<T>(string name) where T : Component
    {
        return Program.Find(name).GetComponent<T>();
    }

    protected static bool Shown(string name)
    {
        return Program.Find(name) != null;
    }

    public void Dispose()
    {
        File.Delete(savePath);
    }
}
