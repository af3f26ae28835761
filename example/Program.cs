// The example host: starts the game on the engine stand-in and plays it from typed commands, one a line.
//   dotnet run --project example [--prefs FILE] [--platform NAME] < commands.txt
using System;
using UnityEngine;

/// <summary>
/// Arguments are read in pairs, so a last argument with no value after it is skipped rather than
/// rejected.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        string prefs = "playerprefs.txt";
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--prefs")
                prefs = args[i + 1];
            else if (args[i] == "--platform" && Enum.TryParse(args[i + 1], true, out RuntimePlatform platform))
                Device.platform = platform;
            else
            {
                Console.Error.WriteLine("usage: example [--prefs FILE] [--platform NAME]");
                return 2;
            }
        }
        PlayerPrefs.Load(prefs);
        Console.WriteLine("Crash stunts on " + Application.platform + ". Commands: a handler name [value], wait S, crash V, flip, offline, online.");
        Game.Launch();
        Print(Game.Changes(true));
        string line;
        // Input ends at end of file or once the game asks to quit, and either way the prefs are
        // saved after the loop.
        while (!PlayerLoop.QuitRequested && (line = Console.ReadLine()) != null)
        {
            // Blank lines and lines starting with # are skipped without being echoed.
            if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#"))
                continue;
            Console.WriteLine("> " + line.Trim());
            Print(Game.Run(line));
        }
        PlayerPrefs.Save();
        return 0;
    }

    static void Print(System.Collections.Generic.List<string> lines)
    {
        foreach (string l in lines)
            Console.WriteLine(l);
    }
}
