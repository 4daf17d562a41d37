/*
 * Checks the desktop scene through the terminal, with each check starting from a fresh desktop
 * loaded by Play.Desktop. Play.Type returns only the lines a command added, beginning with the
 * echoed prompt and command. StandIn presses and holds keys, advances frames and records whether
 * quitting was asked for, so any effect that happens inside a frame needs RunFrames after the
 * action. The engine state is static, so the checks run one at a time and rely on each load
 * resetting the file system.
 */
using System;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class DesktopTests
{
    [Fact]
    public void IconsShowEachProgramAndTextFileOnceAfterARebuild()
    {
        DesktopScene desktop = Play.Desktop();
        // The desktop folder starts with these three programs, in this order.
        Assert.Equal(new[] { "Console", "MiniGame", "???" }, desktop.IconLabels());

        Play.Type("cd home");
        Play.Type("cd desktop");
        Play.Type("touch notes.txt hello");

        // The icons are rebuilt from the folder, so the three programs still appear once each
        // rather than twice. The new text file's icon comes last and is labelled without its .txt
        // extension.
        Assert.Equal(new[] { "Console", "MiniGame", "???", "notes" }, desktop.IconLabels());
    }

    [Fact]
    public void TerminalEchoesUnderThePromptTypesRepliesAndKeepsHistory()
    {
        DesktopScene desktop = Play.Desktop();

        // The first returned line is the echo, which is the prompt for the current folder followed
        // by the command; ls then lists the root's two folders, each with a leading backslash.
        Assert.Equal(new[] { "C:\\root> ls", "\\home", "\\system" }, Play.Type("ls"));
        Play.Type("cd home");
        // Only the echo is checked here; its prompt now carries \home, the folder that cd home
        // entered.
        Assert.Equal("C:\\root\\home> cd nowhere", Play.Type("cd nowhere")[0]);
        // The first Text under the input line shows the bare prompt for the next command, still in
        // home after the failed cd.
        Assert.Equal("C:\\root\\home>", desktop.terminal.userInputLine.GetComponentsInChildren<Text>()[0].text);
        // An empty command adds nothing, not even an echo.
        Assert.Empty(Play.Type(""));

        StandIn.Press(KeyCode.UpArrow);
        StandIn.RunFrames(1);
        // The up arrow recalls "cd nowhere" rather than the empty command, so the empty command
        // was not kept in the history; the key is read inside a frame, hence the single RunFrames.
        Assert.Equal("cd nowhere", desktop.input.text);
        StandIn.Press(KeyCode.DownArrow);
        StandIn.RunFrames(1);
        // Moving down past the newest history entry leaves the field empty.
        Assert.Equal("", desktop.input.text);

        // The reply being typed is cleared with the screen, and its typing stops without an error.
        TextWriter console = Console.Error;
        var errors = new StringWriter();
        // Anything the interrupted typing writes to the error stream is captured here and checked
        // once the stream has been restored.
        Console.SetError(errors);
        Play.Type("clear");
        Console.SetError(console);
        Assert.Empty(desktop.TerminalLines());
        Assert.Equal("", errors.ToString());
        Assert.False(StandIn.QuitCalled);
        Play.Type("shutdown");
        // Quitting is recorded only after shutdown, not after clear.
        Assert.True(StandIn.QuitCalled);
    }

    [Fact]
    public void ReadFileShowsTheIconsTextOnTop()
    {
        DesktopScene desktop = Play.Desktop();
        Play.Type("cd home");
        Play.Type("cd desktop");
        Play.Type("touch notes some words");
        // The newest icon is the grid's last child, which is the notes file just created.
        GameObject icon = desktop.grid.transform.GetChild(desktop.grid.transform.childCount - 1).gameObject;

        // No frames run between this call and the asserts, so the window has to open and fill
        // within the call itself.
        desktop.manager.read_file(icon);

        Assert.True(desktop.txtWindow.activeSelf);
        // Being the last child of the windows parent puts the text window in front, since Unity UI
        // draws later siblings over earlier ones.
        Assert.Equal(desktop.txtWindow.transform, desktop.windows.transform.GetChild(desktop.windows.transform.childCount - 1));
        // touch takes everything after the name as the file's text.
        Assert.Equal("some words", desktop.txtWindow.GetComponentsInChildren<TextMeshProUGUI>()[0].text);
    }

    [Fact]
    public void MiniGameProgramLoadsSceneOne()
    {
        Play.Desktop();
        Play.Type("cd home");
        Play.Type("cd desktop");

        Play.Type("./MiniGame.exe");

        // Build index 1 is the scene that Play.MiniGame loads.
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void SimulationOpensTheErrorWindowWithoutSudoAndLoadsSceneThreeWithIt()
    {
        DesktopScene desktop = Play.Desktop();
        Play.Type("cd home");
        Play.Type("cd desktop");

        Play.Type("./???.exe");
        // Without sudo the program does not start; the error window opens and is moved to the
        // front.
        Assert.True(desktop.errorWindow.activeSelf);
        Assert.Equal(desktop.errorWindow.transform, desktop.windows.transform.GetChild(desktop.windows.transform.childCount - 1));

        Play.Type("sudo ./???.exe");
        // After sudo the same program loads build index 3 instead.
        Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void TaskbarHasAButtonPerOpenWindowThatBringsItToTheFront()
    {
        DesktopScene desktop = Play.Desktop();
        desktop.txtWindow.SetActive(true);
        desktop.errorWindow.SetActive(true);
        // The windows are switched on directly, and ten frames give the taskbar time to pick them
        // up.
        StandIn.RunFrames(10);

        Transform bar = desktop.taskbar.transform;
        // The terminal comes first because Play.Desktop opened it before the other two windows.
        Assert.Equal(new[] { "Terminal", "Txt", "ErrorWindow" }, Enumerable.Range(0, bar.childCount).Select(i => bar.GetChild(i).name));
        Image terminalIcon = bar.GetChild(0).GetChild(0).GetComponent<Image>();
        Image txtIcon = bar.GetChild(1).GetChild(0).GetComponent<Image>();
        Assert.Equal(desktop.taskbar.icons[0], terminalIcon.sprite);
        Assert.Null(terminalIcon.material);
        Assert.Equal(desktop.taskbar.icons[3], txtIcon.sprite);
        // The terminal's icon uses sprite 0 with no material, while the text window's icon uses
        // sprite 3 and the taskbar's material.
        Assert.Equal(desktop.taskbar.material, txtIcon.material);

        bar.GetChild(0).GetComponent<Button>().onClick.Invoke();
        // Clicking the terminal's button moves it to child 2, the last of the three windows and so
        // the front one.
        Assert.Equal("Terminal", desktop.windows.transform.GetChild(2).name);

        desktop.errorWindow.SetActive(false);
        StandIn.RunFrames(10);
        // The closed window's button is gone, and the remaining buttons follow the window order
        // after the click rather than the order in which the windows opened.
        Assert.Equal(new[] { "Txt", "Terminal" }, Enumerable.Range(0, bar.childCount).Select(i => bar.GetChild(i).name));
    }

    [Fact]
    public void ClockShowsHoursAndMinutes()
    {
        DesktopScene desktop = Play.Desktop();

        string shown = desktop.clock.GetComponent<TextMeshProUGUI>().text;

        DateTime now = DateTime.Now;
        // The previous minute is also accepted because the clock text was set before this read,
        // and the minute may have turned in between, for example 12:59 shown while now reads
        // 13:00.
        Assert.Contains(shown, new[] { now.ToString("HH:mm"), now.AddMinutes(-1).ToString("HH:mm") });
    }

    [Fact]
    public void ManagerSetsTheCursorAtStartAndShutDownQuits()
    {
        DesktopScene desktop = Play.Desktop();
        // The cursor texture has already been set by the time the scene's first frames have run.
        Assert.Equal(desktop.manager.cursorSprite, UnityEngine.Cursor.texture);

        desktop.manager.shutDown();

        Assert.True(StandIn.QuitCalled);
    }
}
