using System;
using System.IO;
using System.Linq;
using Xunit;

// The game's state is static and PlayerPrefs.txt lives in the working directory, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game through the example's commands, each test in its own working directory.</summary>
public abstract class Play : IDisposable
{
    readonly string home = Directory.GetCurrentDirectory();
    readonly string folder = Directory.CreateTempSubdirectory("game").FullName;
    readonly StringWriter printed = new StringWriter();

    protected Play()
    {
        Directory.SetCurrentDirectory(folder);
    }

    /// <summary>Starts the game, with these lines in PlayerPrefs.txt, and returns what it printed.</summary>
    protected string Start(bool selectLevel, params string[] prefs)
    {
        File.WriteAllLines("PlayerPrefs.txt", prefs);
        Program.Start(selectLevel, printed);
        return Take();
    }

    /// <summary>Runs the commands and returns what they printed.</summary>
    protected string Run(params string[] commands)
    {
        foreach (string command in commands)
        {
            Program.Run(command);
        }
        return Take();
    }

    /// <summary>How many printed lines are exactly line.</summary>
    protected static int Count(string printed, string line)
    {
        return printed.Split('\n').Count(l => l.TrimEnd('\r') == line);
    }

    string Take()
    {
        string text = printed.ToString();
        printed.GetStringBuilder().Clear();
        return text;
    }

    public void Dispose()
    {
        Directory.SetCurrentDirectory(home);
        Directory.Delete(folder, true);
    }
}
