// The start: plays Unity's player for the game's scripts. It loads the first scene, runs frames, and takes
// typed commands, one a line: tap PATH, send OBJECT METHOD [ARG], wait SECONDS, show PATH, pause, resume, quit.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        // Show prints texts and sprite names, which may hold non-ASCII characters such as the
        // Chinese sprite names.
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        Game.Start();
        // One frame right after the first scene loads lets its scripts run Start before any
        // command is read.
        Host.Frame();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            // Blank lines and lines starting with # are skipped without a frame, so a piped
            // command script can carry comments.
            if (line.Length == 0 || line.StartsWith("#")) continue;
            // quit broadcasts OnApplicationQuit and leaves without running another frame.
            if (line == "quit")
            {
                Host.Quit();
                break;
            }
            Run(line);
            // Every other command, even an unknown one, is followed by exactly one frame; wait
            // runs its own frames before this one.
            Host.Frame();
        }
    }

    static void Run(string line)
    {
        // Only the first space splits, so the rest keeps inner spaces: "tap Canvas/MainView/X"
        // gives the path "Canvas/MainView/X".
        string[] words = line.Split(' ', 2);
        string rest = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "tap":
                GameObject button = Host.Find(rest);
                // An object without a Button gives a null component, which Tap also refuses, so it
                // prints the "can't be tapped" line.
                if (button == null) Console.WriteLine("no object at " + rest);
                else if (!Host.Tap(button.GetComponent<Button>())) Console.WriteLine(rest + " can't be tapped now");
                break;
            case "send":
                string[] args = SplitSend(rest);
                if (args == null) Console.WriteLine("usage: send OBJECT METHOD [ARG]");
                else if (!Host.Send(args[0], args[1], args[2])) Console.WriteLine("no active object named " + args[0]);
                break;
            case "wait":
                // The invariant culture makes "0.5" parse on any locale; negative or non-numeric
                // input prints the usage, and "wait 0" still runs one frame in Host.Wait.
                if (float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds) && seconds >= 0) Host.Wait(seconds);
                else Console.WriteLine("usage: wait SECONDS");
                break;
            case "show":
                GameObject go = Host.Find(rest);
                Console.WriteLine(go == null ? "no object at " + rest : Show(go));
                break;
            case "pause":
                Host.Pause(true);
                break;
            case "resume":
                Host.Pause(false);
                break;
            default:
                Console.WriteLine("unknown command: " + line);
                break;
        }
    }

    // OBJECT may be quoted ("Main Camera"); ARG is the rest of the line, so JSON with spaces passes whole.
    static string[] SplitSend(string rest)
    {
        string target;
        if (rest.StartsWith("\""))
        {
            // With no closing quote the command is rejected. For example, "\"Main Camera\" OnCall
            // {\"a\": 1}" gives target Main Camera, method OnCall and arg {"a": 1}.
            int end = rest.IndexOf('"', 1);
            if (end < 0) return null;
            target = rest.Substring(1, end - 1);
            rest = rest.Substring(end + 1).Trim();
        }
        else
        {
            string[] parts = rest.Split(' ', 2);
            target = parts[0];
            rest = parts.Length > 1 ? parts[1].Trim() : "";
        }
        string[] methodAndArg = rest.Split(' ', 2);
        // An empty quoted name or a missing method makes Run print the usage line; a missing ARG
        // is passed as "".
        if (target.Length == 0 || methodAndArg[0].Length == 0) return null;
        return new[] { target, methodAndArg[0], methodAndArg.Length > 1 ? methodAndArg[1] : "" };
    }

    static string Show(GameObject go)
    {
        string shown = go.name + ": " + (go.activeInHierarchy ? "active" : "inactive");
        foreach (Component c in go.GetComponents<Component>())
        {
            // Only Text, Image and Slider add to the line, and empty texts are left out.
            if (c is Text text && text.text != "") shown += ", text \"" + text.text + "\"";
            if (c is Image image) shown += ", sprite " + (image.sprite == null ? "none" : image.sprite.name) + ", fill " + image.fillAmount.ToString(CultureInfo.InvariantCulture);
            if (c is Slider slider) shown += ", value " + slider.value.ToString(CultureInfo.InvariantCulture);
        }
        return shown;
    }
}
