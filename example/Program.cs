// The start: builds the scene "Loading", then runs the typed commands, one a line, until the input
// ends or the game quits. PlayerPrefs are kept in playerprefs.txt in the working folder.
using System;

public static class Program
{
    public static void Main()
    {
        var host = new Host(Console.Out, "playerprefs.txt");
        string line;
        while (!UnityEngine.Engine.Quitting && (line = Console.ReadLine()) != null)
            host.Run(line);
    }
}
