// Does the engine's part: registers the scenes, runs frames of 0.02 s and takes the typed commands.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Host
{
    /// <summary>
    /// Every wait and timed move is cut into frames of this length: wait 1 runs 50 frames, wait 0.5
    /// runs 25.
    /// </summary>
    public const float FrameLength = 0.02f;
    readonly TextWriter output;

    public Host(TextWriter output, string prefsFile)
    {
        this.output = output;
        Engine.Reset(output, prefsFile);
        Scenes.Register();
        Engine.Load("Loading");
    }

    public void Run(string line)
    {
        // A null separator splits on any whitespace and empty entries are dropped, so "  move
        // Car_01 0 0 10 " gives five words.
        var word = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (word.Length == 0) return;
        // The key pairs the command with its word count, so "wait" alone, "wait 1 2" or a
        // capitalised "Wait" falls to the help line; move is accepted with five or six words.
        switch (word[0] + "/" + word.Length)
        {
            case "wait/2": Frames(Number(word[1]), null); break;
            // The key name is matched ignoring case; a name that is not a KeyCode makes Enum.Parse
            // throw out of Run, as Number does on text that is not a number.
            case "press/2": Engine.Press(Enum.Parse<KeyCode>(word[1], true)); break;
            case "release/2": Engine.Release(Enum.Parse<KeyCode>(word[1], true)); break;
            case "mouse/3": Engine.MoveMouse(Number(word[1]), Number(word[2])); break;
            // Only an active object is found; DontRequireReceiver lets the message pass silently
            // when no component has that method.
            case "click/3": Found(word[1])?.SendMessage(word[2], SendMessageOptions.DontRequireReceiver); break;
            case "move/5":
            case "move/6": Move(word); break;
            case "load/2": Engine.Load(word[1]); break;
            case "show/2": Show(word[1]); break;
            default: output.WriteLine("commands: wait S | press KEY | release KEY | mouse X Y | click OBJECT METHOD | move OBJECT X Y Z [S] | load SCENE | show OBJECT"); break;
        }
    }

    /// <summary>
    /// Invariant culture keeps the dot as the decimal sign whatever the machine's locale.
    /// </summary>
    static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

    /// <summary>
    /// Prints a note and returns null when nothing matches, so each caller checks before use.
    /// </summary>
    GameObject Found(string name)
    {
        var go = GameObject.Find(name);
        if (go == null) output.WriteLine("no active object " + name);
        return go;
    }

    // Runs the frames of S seconds; each frame first takes a step of the move, if any.
    void Frames(float seconds, Action<float> step)
    {
        // A length under half a frame rounds to zero frames: 0.005 / 0.02 = 0.25 gives 0, and
        // neither the step nor any frame runs.
        int count = (int)Math.Round(seconds / FrameLength);
        // Stops early once a frame sets Quitting, so the rest of a long wait is dropped.
        for (int i = 1; i <= count && !Engine.Quitting; i++)
        {
            // The step gets the share of the move done by the end of this frame, i / count: with
            // 50 frames that is 0.02, 0.04 up to 1, so the last frame lands exactly on the target.
            // It runs before the frame, so scripts see the new position.
            step?.Invoke((float)i / count);
            Engine.Frame(FrameLength);
        }
    }

    void Move(string[] word)
    {
        var go = Found(word[1]);
        if (go == null) return;
        var to = new Vector3(Number(word[2]), Number(word[3]), Number(word[4]));
        // The start is read once, so each step places the object on the straight line from here to
        // the target instead of moving on from wherever the scripts left it.
        var from = go.transform.position;
        // Without seconds the object jumps at once and no frame runs.
        if (word.Length == 5) go.transform.position = to;
        else Frames(Number(word[5]), t => go.transform.position = from + (to - from) * t);
    }

    /// <summary>The object of that name, the active one first, or null.</summary>
    public static GameObject Named(string name)
    {
        // Unlike Found this also sees inactive objects; a prefab has been taken out of
        // Engine.Objects and is not found.
        return Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy) ?? Engine.Objects.FirstOrDefault(o => o.name == name);
    }

    void Show(string name)
    {
        var go = Named(name);
        if (go == null) { output.WriteLine("no object " + name); return; }
        output.WriteLine(name + (go.activeInHierarchy ? " active" : " inactive") + " at " + go.transform.position + " rotation " + go.transform.eulerAngles + " scale " + go.transform.localScale);
        // The Transform is left out because position, rotation and scale are already on the header
        // line.
        foreach (var c in go.GetComponents<Component>().Where(c => !(c is Transform)))
        {
            var type = c.GetType();
            // Public fields come from the component's class and its bases except Component itself,
            // statics read with a null target; properties come only from the class itself and skip
            // indexers, which GetValue could not read without arguments.
            var values = type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Where(f => f.DeclaringType != typeof(Component)).Select(f => f.Name + "=" + Text(f.GetValue(f.IsStatic ? null : c)))
                .Concat(type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Where(p => p.GetIndexParameters().Length == 0).Select(p => p.Name + "=" + Text(p.GetValue(c))));
            output.WriteLine("  " + type.Name + ": " + string.Join(", ", values));
        }
    }

    static string Text(object value)
    {
        // Arrays print their items by the same rules, space-separated in brackets, as "[1 2 3]".
        if (value is Array array) return "[" + string.Join(" ", array.Cast<object>().Select(Text)) + "]";
        // Floats show at most three decimals (1.23456 prints 1.235, 2 prints 2); a Unity object
        // that compares equal to null through its == prints "none".
        return value is float f ? f.ToString("0.###", CultureInfo.InvariantCulture) : value is UnityEngine.Object o && o == null ? "none" : Convert.ToString(value, CultureInfo.InvariantCulture);
    }
}
