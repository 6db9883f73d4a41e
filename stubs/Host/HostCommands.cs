// Part of the host, which stands in for Unity's player: the typed commands, in place of the
// touches and screens of a device (show, click, press, drag, type), plus what the host adds to
// reach the rest of the game and the server (open, push, tick).
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// Runs one command line; every failure is printed as one "error: ..." line. After each command
/// the frames run until the game is idle.
/// </summary>
public class HostCommands
{
    private readonly GameServer _server;

    public HostCommands(GameServer server)
    {
        _server = server;
    }

    /// <summary>Runs the command; false once it is "quit". Blank lines and "#" comments do nothing.</summary>
    public bool Run(string line)
    {
        string command = line.Trim();
        if (command.Length == 0 || command.StartsWith("#"))
        {
            return true;
        }
        string rest;
        string verb = Split(command, out rest);
        if (verb == "quit")
        {
            return false;
        }
        try
        {
            Execute(verb, rest);
        }
        catch (Exception exception)
        {
            Error(verb + ": " + exception.Message);
        }
        HostRunner.RunUntilIdle();
        Console.Out.Flush();
        return true;
    }

    private void Execute(string verb, string rest)
    {
        string argument;
        string path = Split(rest, out argument);
        switch (verb)
        {
            case "show":
                Show(rest);
                break;
            case "click":
                Click(rest);
                break;
            case "press":
                Send(path, "OnPress", ParsePress(argument));
                break;
            case "drag":
                Drag(path, argument);
                break;
            case "type":
                Type(path, argument);
                break;
            case "open":
                Open(path, argument);
                break;
            case "push":
                Push(path, argument);
                break;
            case "tick":
                HostRunner.Run(rest.Length == 0 ? 1 : int.Parse(rest, CultureInfo.InvariantCulture));
                break;
            default:
                Error("unknown command " + verb + " (show, click, press, drag, type, open, push, tick, quit)");
                break;
        }
    }

    // "show" is the whole UI; "show X" is a frame (class or FrameID name) or an object path.
    private void Show(string target)
    {
        GameObject root;
        if (target.Length == 0)
        {
            root = App.UI.Root.gameObject;
        }
        else
        {
            BaseFrame frame = FindFrame(target);
            root = frame != null ? frame.FrameObj : SceneText.Find(target);
            if (root == null || !root.activeInHierarchy)
            {
                Error(target + " is not shown");
                return;
            }
        }
        Console.Out.Write(SceneText.Show(root));
    }

    private void Click(string path)
    {
        GameObject target = Target(path);
        if (target == null)
        {
            return;
        }
        UIEventListener listener = SceneText.Own<UIEventListener>(target);
        if ((listener == null || listener.onClick == null) && SceneText.Own<UICheckbox>(target) == null)
        {
            Console.Out.WriteLine("click: nothing at " + path + " takes a click");
        }
        target.SendMessage("OnClick");
    }

    private void Drag(string path, string argument)
    {
        string y;
        string x = Split(argument, out y);
        Vector2 delta = new Vector2(float.Parse(x, CultureInfo.InvariantCulture), float.Parse(y, CultureInfo.InvariantCulture));
        Send(path, "OnDrag", delta);
    }

    private void Type(string path, string text)
    {
        GameObject target = Target(path);
        if (target == null)
        {
            return;
        }
        UIInput input = SceneText.Own<UIInput>(target);
        if (input == null)
        {
            Error("no text field at " + path);
            return;
        }
        input.text = text;
    }

    private void Send(string path, string message, object value)
    {
        GameObject target = Target(path);
        if (target != null)
        {
            target.SendMessage(message, value);
        }
    }

    /// <summary>
    /// Opens a screen as its caller outside this part of the game would: ComposeHintFrame through
    /// its ActiveFrame with the item (the one held, else none of it), others on the hall's stack
    /// through HallFrame.ActiveFrame, so their back steps close them.
    /// </summary>
    private void Open(string name, string argument)
    {
        BaseFrame frame = FindFrame(name);
        if (frame == null)
        {
            Error("no frame " + name);
            return;
        }
        if (frame is ComposeHintFrame)
        {
            if (argument.Length == 0)
            {
                Error("open " + name + " takes an item id");
                return;
            }
            int itemID = int.Parse(argument, CultureInfo.InvariantCulture);
            ItemProp item = App.Prop.GetItemByID(itemID);
            ComposeHintFrame.ActiveFrame(item != null ? item : new ItemProp(itemID, 0));
        }
        else
        {
            HallFrame.ActiveFrame(new FrameData(frame.ID), false);
        }
        HostRunner.RunUntilIdle();
        if (!frame.Actived)
        {
            Error(name + " did not open");
        }
    }

    private void Push(string name, string argument)
    {
        if (name.Length == 0)
        {
            Error("push takes a name and a JSON array of arguments");
            return;
        }
        string json = argument.Length == 0 ? "[]" : argument;
        if (json.StartsWith("@"))
        {
            json = File.ReadAllText(json.Substring(1));
        }
        _server.Push(name, json);
    }

    private static bool ParsePress(string argument)
    {
        if (argument == "down")
        {
            return true;
        }
        if (argument == "up")
        {
            return false;
        }
        throw new ArgumentException("press takes down or up");
    }

    /// <summary>The shown object at the path; an error is printed when there is none.</summary>
    private static GameObject Target(string path)
    {
        GameObject target = SceneText.Find(path);
        if (target == null)
        {
            Error("no object at " + path);
            return null;
        }
        if (!target.activeInHierarchy)
        {
            Error(path + " is not shown");
            return null;
        }
        // NGUI sends no input to an object whose collider is off (a disabled button).
        Collider collider = SceneText.Own<Collider>(target);
        if (collider != null && !collider.enabled)
        {
            Error(path + " is disabled");
            return null;
        }
        return target;
    }

    /// <summary>A registered frame by FrameID name or by class (or prefab) name, or null.</summary>
    private static BaseFrame FindFrame(string name)
    {
        foreach (FrameID id in Enum.GetValues(typeof(FrameID)))
        {
            BaseFrame frame = App.UI.GetFrame(id);
            if (frame != null && (string.Equals(id.ToString(), name, StringComparison.OrdinalIgnoreCase)
                || string.Equals(frame.GetType().Name, name, StringComparison.OrdinalIgnoreCase)
                || string.Equals(frame.PrefabName, name, StringComparison.OrdinalIgnoreCase)))
            {
                return frame;
            }
        }
        return null;
    }

    // The first word, and the rest of the line after it.
    private static string Split(string text, out string rest)
    {
        string trimmed = text.Trim();
        int space = trimmed.IndexOfAny(new char[] { ' ', '\t' });
        if (space < 0)
        {
            rest = string.Empty;
            return trimmed;
        }
        rest = trimmed.Substring(space + 1).Trim();
        return trimmed.Substring(0, space);
    }

    private static void Error(string message)
    {
        Console.Out.WriteLine("error: " + message);
    }
}
