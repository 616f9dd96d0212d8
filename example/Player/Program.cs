using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

// The player: registers the host's scenes and prefabs, loads the first scene and runs frames,
// fed by an optional input script (its commands: README.md, Start).
// dotnet run --project example/Player [-- script.txt] [--frames N] [--scene MapEditor]
public static class Program
{
    /// <summary>
    /// Arguments are read left to right; --frames and --scene take the next argument, so either one
    /// given last makes args[++i] throw.
    /// </summary>
    public static int Main(string[] args)
    {
        string script = null;
        string scene = "Ini";
        int maxFrames = 100000;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--frames")
            {
                maxFrames = int.Parse(args[++i]);
            }
            else if (args[i] == "--scene")
            {
                // the game starts at Ini (GlobalModule and its expiry check); the map editor is the one stand-alone tool scene
                scene = args[++i] == "MapEditor" ? "MapEditor" : "Ini";
            }
            else
            {
                // Any other argument is the script, and a later one replaces an earlier one, so
                // only the last is run.
                script = args[i];
            }
        }

        Scenes.RegisterAll();
        SceneManager.LoadScene(scene);
        var player = new Player(maxFrames);
        // With no script, the frames run straight away. Otherwise they run only after the script,
        // and not at all when it ended with quit.
        if (script == null || player.RunScript(File.ReadAllLines(script)))
        {
            player.Frames(player.Left);
        }
        Console.WriteLine("[Player] stopped after " + player.Total + " frames" + (Host.QuitRequested ? " (Application.Quit)" : ""));
        return 0;
    }
}

// Runs an input script against the engine stand-in's Host; public so a test can drive the same host.
public class Player
{
    public int Total;
    readonly int maxFrames;

    public Player(int maxFrames)
    {
        this.maxFrames = maxFrames;
    }

    public int Left
    {
        get { return maxFrames - Total; }
    }

    public void Frames(int n)
    {
        // Host.Run is asked for at most Left frames, and Total adds what it returns. Total can
        // therefore only reach maxFrames if Host.Run returns no more than it was asked for.
        Total += Host.Run(Math.Min(n, Left));
    }

    // Runs the script's commands; false when it ended with `quit`.
    public bool RunScript(string[] lines)
    {
        foreach (string raw in lines)
        {
            // This is checked before every line. Once a quit is requested or the budget is used
            // up, the rest of the script is skipped, but true is still returned.
            if (Host.QuitRequested || Left == 0)
            {
                return true;
            }
            // A '#' anywhere starts a comment, so it also cuts off text given to click or type.
            int hash = raw.IndexOf('#');
            string line = (hash >= 0 ? raw.Substring(0, hash) : raw).Trim();
            if (line.Length == 0)
            {
                continue;
            }
            if (!Command(line))
            {
                return false;
            }
        }
        return true;
    }

    // One script command; false ends the script (quit).
    public bool Command(string line)
    {
        // A null separator splits on any whitespace. RunScript only passes non-empty trimmed
        // lines, so w[0] exists.
        string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        string rest = line.Substring(w[0].Length).Trim();
        switch (w[0])
        {
            case "wait":
                Frames(int.Parse(w[1]));
                return true;
            case "key":
                // The key name is matched case-insensitively, so "space" and "Space" are the same
                // key.
                Host.KeyDown(Enum.Parse<KeyCode>(w[1], true));
                break;
            case "click":
                Host.Click(rest);
                break;
            case "mouse":
                Host.Mouse(int.Parse(w[1]), w[2] == "down", F(w[3]), F(w[4]));
                break;
            case "move":
                Host.MoveMouse(F(w[1]), F(w[2]));
                break;
            case "axis":
                // the name may hold spaces ("Mouse ScrollWheel"); the value is the last word
                Host.SetAxis(rest.Substring(0, rest.LastIndexOf(' ')).Trim(), F(w[w.Length - 1]));
                break;
            case "gui":
                Host.GuiClick(F(w[1]), F(w[2]));
                break;
            case "type":
                Host.Type(rest);
                break;
            case "dump":
                Console.WriteLine(Host.Dump());
                return true;
            case "quit":
                return false;
            default:
                // An unknown command stops the whole run with an exception instead of being
                // skipped.
                throw new FormatException("unknown script command: " + line);
        }
        // Every input command is followed by one frame so the host sees it. Wait and dump return
        // earlier and add none, so "key Space" then "wait 10" runs 11 frames.
        Frames(1);
        return true;
    }

    static float F(string s)
    {
        // Invariant culture makes "0.5" parse the same whatever the machine's locale.
        return float.Parse(s, CultureInfo.InvariantCulture);
    }
}
