// Stand-in for the Unity player: loads a scene, runs frames on the virtual clock and takes the
// user's input as typed commands, one a line, printing what changed on screen after each:
//   show             the whole UI tree (and the OnGUI buttons, if any)
//   objects          the scene's objects: name, position, clips playing, texture offsets, inactive
//                    ones marked (not part of the changes printed after each command)
//   click PATH       tap a UI object by its path of names (BoxPanel/Chest_08), or a scene object
//                    (its OnMouseDown) by its name or path
//   wait SECONDS     run frames for that much game time
//   key Escape       press a key
//   touch X Y        put a finger on the screen; drag DX DY moves it and lifts it (a drag over
//                    a list scrolls it)
//   pinch DELTA      pinch (zoom) by DELTA
//   gui LABEL        press an OnGUI button
//   scene NAME       load a scene, as the Unity editor can
//   finish win|lose  end the running level (LevelRunner, the stand-in for the level runner)
//   quit
// --offline starts it with a phone that cannot reach the internet.
using System;
using System.Globalization;
using System.Linq;
using FairyGUI;
using UnityEngine;

public static class Program
{
    private static Vector2 s_finger;

    public static int Main(string[] args)
    {
        string scene = "Main";
        for (int i = 0; i + 1 < args.Length; i++)
        {
            if (args[i] == "--scene") scene = args[++i];
            else if (args[i] == "--prefs") PlayerPrefs.FilePath = args[++i];
        }
        if (args.Contains("--offline")) Application.internetReachability = NetworkReachability.NotReachable;
        Debug.logger = line => Console.WriteLine("  log: " + line);
        EngineLoop.sceneBuilder = Scenes.Build;
        EngineLoop.LoadScene(scene);
        EngineLoop.Frame(EngineLoop.FrameStep);
        string before = Screen();
        Console.Write(before);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) continue;
            if (w[0] == "quit") break;
            try
            {
                if (!Run(w)) Console.WriteLine("? commands: show, objects, click PATH, wait SECONDS, key Escape, touch X Y, drag DX DY, pinch DELTA, gui LABEL, scene NAME, finish win|lose, quit");
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
            string now = Screen();
            if (w[0] == "show") Console.Write(now);
            else PrintChanges(before, now);
            before = now;
        }
        PlayerPrefs.Save();
        return 0;
    }

    private static bool Run(string[] w)
    {
        string rest = string.Join(" ", w.Skip(1));
        switch (w[0])
        {
            case "show":
                return true;
            case "objects":
                Console.Write(EngineLoop.DumpObjects());
                return true;
            case "click":
                if (GRoot.inst.Find(rest) != null) GRoot.inst.Click(rest);
                else
                {
                    GameObject go = GameObject.Find(rest);
                    if (go == null) throw new InvalidOperationException("nothing at " + rest);
                    EngineLoop.SendMouseDown(go);
                }
                break;
            case "wait":
                EngineLoop.Run(Number(w[1]));
                return true;
            case "key":
                Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), w[1]));
                break;
            case "touch":
                s_finger = new Vector2(Number(w[1]), Number(w[2]));
                Stage.inst.TouchMove(s_finger);
                break;
            case "drag":
                var to = new Vector2(s_finger.x + Number(w[1]), s_finger.y + Number(w[2]));
                for (int i = 1; i <= 10; i++)
                {
                    Stage.inst.TouchMove(s_finger + (to - s_finger) * (i / 10f));
                    EngineLoop.Frame(EngineLoop.FrameStep);
                }
                s_finger = to;
                Stage.inst.TouchEnd();
                break;
            case "pinch":
                PinchGesture.Pinch(Number(w[1]));
                break;
            case "gui":
                GUI.Press(rest);
                break;
            case "scene":
                EngineLoop.LoadScene(w[1]);
                break;
            case "finish" when w.Length == 2 && (w[1] == "win" || w[1] == "lose"):
                if (EngineLoop.CurrentScene != "Game") throw new InvalidOperationException("no level is running");
                LevelRunner.Finish(w[1] == "win");
                break;
            default:
                return false;
        }
        EngineLoop.Frame(EngineLoop.FrameStep);
        return true;
    }

    private static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    private static string Screen()
    {
        string gui = GUI.Drawn.Count == 0 ? "" : "OnGUI: " + string.Join(" ", GUI.Drawn) + "\n";
        return "[" + EngineLoop.CurrentScene + "]\n" + GRoot.inst.Dump() + gui;
    }

    /// <summary>Lines that appeared (+) or went (-) since the last command, in screen order.</summary>
    private static void PrintChanges(string before, string now)
    {
        string[] a = before.TrimEnd('\n').Split('\n'), b = now.TrimEnd('\n').Split('\n');
        var common = new int[a.Length + 1, b.Length + 1];
        for (int i = a.Length - 1; i >= 0; i--)
            for (int j = b.Length - 1; j >= 0; j--)
                common[i, j] = a[i] == b[j] ? common[i + 1, j + 1] + 1 : Math.Max(common[i + 1, j], common[i, j + 1]);
        int x = 0, y = 0;
        while (x < a.Length || y < b.Length)
        {
            if (x < a.Length && y < b.Length && a[x] == b[y]) { x++; y++; }
            else if (y < b.Length && (x == a.Length || common[x, y + 1] >= common[x + 1, y])) Console.WriteLine("+ " + b[y++]);
            else Console.WriteLine("- " + a[x++]);
        }
    }
}
