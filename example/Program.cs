using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Plays Unity's part: loads the desktop, opens its terminal as a click on Console.exe would, and
/// feeds it each line of standard input as a typed command. In the mini-game each line names the
/// keys held (w, s, a, d) for one second. Prints what changed on screen.
/// </summary>
public static class Program
{
    const int second = (int)(1 / StandIn.frameTime);

    public static void Main()
    {
        // PlayerPrefs last between runs, as Unity keeps them.
        StandIn.KeepPrefsIn(Path.Combine(AppContext.BaseDirectory, "playerprefs.txt"));
        Scenes.Register();
        SceneManager.LoadScene(0);
        StandIn.RunFrames(1);
        int scene = -1;
        List<string> terminal = new List<string>();
        Dictionary<string, string> game = new Dictionary<string, string>();
        while (!StandIn.QuitCalled)
        {
            if (SceneManager.GetActiveScene().buildIndex != scene)
            {
                scene = SceneManager.GetActiveScene().buildIndex;
                Console.WriteLine($"== scene {scene} ==");
                terminal.Clear();
                lastStatus = null;
                game.Clear();
                if (scene == 0)
                    Scenes.Desktop.terminalWindow.SetActive(true);
                StandIn.RunFrames(second);
            }
            else
            {
                string line = Console.ReadLine();
                if (line == null)
                    break;
                if (scene == 0)
                    Type(line);
                else
                {
                    StandIn.Hold(line.Select(c => c.ToString()).ToArray());
                    StandIn.RunFrames(second);
                }
            }
            if (SceneManager.GetActiveScene().buildIndex == 0 && scene == 0)
                PrintDesktop(terminal);
            if (SceneManager.GetActiveScene().buildIndex == 1 && scene == 1)
                PrintChanges(game, Scenes.MiniGame.Screen());
        }
        if (StandIn.QuitCalled)
            Console.WriteLine("== quit ==");
    }

    // Types the line into the terminal, presses Return and runs frames until the reply is typed out.
    public static void Type(string line)
    {
        Scenes.Desktop.input.text = line;
        StandIn.Press(KeyCode.Return);
        List<string> before;
        do
        {
            before = Scenes.Desktop.TerminalLines();
            StandIn.RunFrames(1);
        } while (SceneManager.GetActiveScene().buildIndex == 0 && !before.SequenceEqual(Scenes.Desktop.TerminalLines()));
        // A fifth of a second more lets the taskbar, rebuilt that often, catch up.
        StandIn.RunFrames(second / 5);
    }

    static void PrintDesktop(List<string> shown)
    {
        List<string> now = Scenes.Desktop.TerminalLines();
        bool cleared = now.Count < shown.Count || !now.Take(shown.Count).SequenceEqual(shown);
        if (cleared)
            Console.WriteLine("-- screen cleared --");
        now.Skip(cleared ? 0 : shown.Count).ToList().ForEach(Console.WriteLine);
        shown.Clear();
        shown.AddRange(now);
        string status = $"   [desktop: {string.Join(" | ", Scenes.Desktop.IconLabels())}] [windows, front last: {Names(Scenes.Desktop.windows.transform)}] [taskbar: {Names(Scenes.Desktop.taskbar.transform)}] [{Scenes.Desktop.clock.timeText.text}]";
        if (status != lastStatus)
            Console.WriteLine(lastStatus = status);
    }

    static string lastStatus;

    static string Names(Transform parent) =>
        string.Join(" ", Enumerable.Range(0, parent.childCount).Select(parent.GetChild).Where(t => t.gameObject.activeSelf).Select(t => t.name));

    static void PrintChanges(Dictionary<string, string> shown, Dictionary<string, string> now)
    {
        foreach (var entry in now.Where(e => !shown.TryGetValue(e.Key, out string old) || old != e.Value))
            Console.WriteLine($"{entry.Key}: {entry.Value}");
        foreach (var entry in now)
            shown[entry.Key] = entry.Value;
    }
}
