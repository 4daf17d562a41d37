using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static, as Unity's is: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the example's scenes as its program does, on a fresh file system.</summary>
static class Play
{
    static Play() => Scenes.Register();

    public static DesktopScene Desktop()
    {
        값.root = null;
        Load(0);
        Scenes.Desktop.terminalWindow.SetActive(true);
        StandIn.RunFrames(10);
        return Scenes.Desktop;
    }

    public static MiniGameScene MiniGame(bool firstTime = false)
    {
        PlayerPrefs.SetInt("firstTime", firstTime ? 0 : 1);
        Load(1);
        return Scenes.MiniGame;
    }

    static void Load(int scene)
    {
        Time.timeScale = 1;
        StandIn.QuitCalled = false;
        StandIn.Hold();
        SceneManager.LoadScene(scene);
        StandIn.RunFrames(1);
    }

    /// <summary>Types a command into the terminal and returns the lines it added.</summary>
    public static List<string> Type(string command)
    {
        int before = Scenes.Desktop.TerminalLines().Count;
        Program.Type(command);
        return Scenes.Desktop.TerminalLines().Skip(before).ToList();
    }
}
