// Starts the game in-process as `dotnet run --project example` does, with the statics of a fresh
// process, and keeps the printed screen lines.
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Play
{
    readonly StringWriter screen = new StringWriter();
    readonly Host host;

    // The game's statics as a fresh process has them, read before any game code runs.
    static readonly (FieldInfo field, object value)[] fresh = typeof(Controller).Assembly.GetTypes()
        .Where(t => t.Namespace == null && !t.ContainsGenericParameters)
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsInitOnly && !f.IsLiteral).Select(f => (f, f.GetValue(null))).ToArray();

    public Play(string prefsFile = null)
    {
        foreach (var (field, value) in fresh) field.SetValue(null, value);
        host = new Host(screen, prefsFile);
    }

    public Play Do(params string[] commands)
    {
        foreach (var command in commands) host.Run(command);
        return this;
    }

    /// <summary>Runs frames until done holds, at most limit seconds.</summary>
    public Play Until(System.Func<bool> done, float limit = 30)
    {
        for (float t = 0; t < limit && !done(); t += Host.FrameLength) host.Run("wait 0.02");
        Assert.True(done(), "not reached in " + limit + " s");
        return this;
    }

    public string Screen { get { return screen.ToString(); } }

    public int Count(string line) { return Screen.Split('\n').Count(l => l.EndsWith(line)); }

    public static GameObject Object(string name) { return Host.Named(name); }

    public static T Get<T>(string name) where T : class { return Object(name).GetComponent<T>(); }

    /// <summary>Boot, Play, walk to the active car's door and get in.</summary>
    public static Play Driving(string prefsFile = null)
    {
        return new Play(prefsFile).Do("wait 2.1", "click Canvas_MainMenu Play", "wait 1", "move Player_Human 2 0 5", "wait 0.1",
            "click Button_Enter_Car Can_Enter_Car", "wait 0.2");
    }

    /// <summary>Driving, with the accelerator held until the race has started.</summary>
    public static Play Raced(string prefsFile = null)
    {
        return Driving(prefsFile).Do("press UpArrow").Until(() => CheckPoint_Start.race_started);
    }

    public static string TempPrefs(string lines)
    {
        var file = Path.GetTempFileName();
        File.WriteAllText(file, lines);
        return file;
    }
}
