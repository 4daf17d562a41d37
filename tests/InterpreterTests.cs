/*
 * Calls the interpreter directly through Run and gets back only its reply lines, with no echo or
 * prompt. Each check first loads a fresh desktop so that folders, files and sudo access start
 * over. The checks cover the grid that places icons, folder commands, text files, running
 * programs, errors for unknown or incomplete commands, and sudo access.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class InterpreterTests
{
    /// <summary>
    /// Run passes the desktop grid from Scenes, so a desktop must be loaded before Run is called.
    /// </summary>
    static List<string> Run(string command) => Interpreter.Interpret(command, Scenes.Desktop.grid);

    [Fact]
    public void GridFillsEachColumnFromTheTopAndMakesNothingWhenFull()
    {
        DesktopScene desktop = Play.Desktop();
        // The existing icons are cleared so that only the ones placed below are counted.
        desktop.grid.ClearIcons();
        var grid = new 갃(10, 20, 2, 2, 100);

        // Five placements are asked for but only four positions are expected, so the fifth finds
        // the grid full and makes nothing.
        for (int i = 0; i < 5; i++)
            grid.갨(1, desktop.grid.windows[0], desktop.grid.text[0], desktop.grid, null);

        var placed = new List<Vector2>();
        for (int i = 0; i < desktop.grid.transform.childCount; i++)
            if (desktop.grid.transform.GetChild(i).gameObject.activeSelf)
                placed.Add(((RectTransform)desktop.grid.transform.GetChild(i)).anchoredPosition);
        // The order of the expected positions shows the first column filled from the top, at y 170
        // and then 70, before the next column starts 100 units to the right.
        Assert.Equal(new[] { new Vector2(60, 170), new Vector2(60, 70), new Vector2(160, 170), new Vector2(160, 70) }, placed);
    }

    [Fact]
    public void FoldersAreListedEnteredAndLeft()
    {
        Play.Desktop();
        Assert.Equal(new[] { "\\home", "\\system" }, Run("ls"));
        // The root has no parent, so cd .. fails there.
        Assert.Equal(new[] { "No such folder: .." }, Run("cd .."));
        Assert.Equal(new[] { "No such folder: nowhere" }, Run("cd nowhere"));
        Assert.Empty(Run("cd home"));
        Assert.Empty(Run("mkdir work"));
        Assert.Equal(new[] { "Name already taken: work" }, Run("mkdir work"));
        // Folders are listed with a leading backslash, the existing desktop folder first and then
        // the new one.
        Assert.Equal(new[] { "\\desktop", "\\work" }, Run("ls"));
        Assert.Empty(Run("cd .."));
        // After cd .. the path is back at the root, the same text that the terminal prompt starts
        // with.
        Assert.Equal("C:\\root", 값.각갇());
    }

    [Fact]
    public void TextFilesAreWrittenAndShown()
    {
        Play.Desktop();
        // The file's text keeps its double space, so it is the rest of the line as typed rather
        // than a list of joined words.
        Assert.Empty(Run("touch notes two  words"));
        Assert.Equal(new[] { "two  words" }, Run("cat notes"));
        // cat finds the file whether or not .txt is given.
        Assert.Equal(new[] { "two  words" }, Run("cat notes.txt"));
        Assert.Equal(new[] { "Name already taken: notes" }, Run("touch notes again"));
        Assert.Equal(new[] { "File not found" }, Run("cat missing"));
        Run("mkdir folder.txt");
        // A folder named like a text file is still refused by cat.
        Assert.Equal(new[] { "Not a Txt" }, Run("cat folder.txt"));
    }

    [Fact]
    public void ProgramsRunOnlyWhenTheyAreProgramsInTheCurrentFolder()
    {
        Play.Desktop();
        Assert.Equal(new[] { "File not found" }, Run("./Console.exe"));
        // home exists but is a folder, so it cannot be run.
        Assert.Equal(new[] { "Not a exe" }, Run("./home"));
        Run("cd home");
        Run("cd desktop");
        // A program run from the folder that holds it replies with a single empty line.
        Assert.Equal(new[] { "" }, Run("./Console.exe"));
    }

    [Fact]
    public void UnknownAndIncompleteCommandsReplyWithOneLine()
    {
        Play.Desktop();
        Assert.Equal(new[] { "Unknown command: dir" }, Run("dir"));
        foreach (string command in new[] { "cd", "cat", "mkdir", "touch" })
            Assert.Equal(new[] { command + ": missing name" }, Run(command + " "));
        // Input made only of spaces gets no reply at all.
        Assert.Empty(Run("   "));
    }

    [Fact]
    public void ClearAndShutdownReplyWithTheWordsTheTerminalActsOn()
    {
        Play.Desktop();
        Assert.Equal(new[] { "clear" }, Run("clear"));
        // These reply lines are the words that the terminal then acts on, as the desktop checks
        // show.
        Assert.Equal(new[] { "Shutting Down" }, Run("shutdown"));
    }

    [Fact]
    public void SudoGrantsAccessUntilTheTerminalStartsAgain()
    {
        Play.Desktop();
        Assert.False(SimulationAccess.IsAvailable());
        Assert.Equal(new[] { "\\home", "\\system" }, Run("sudo ls"));
        Assert.True(SimulationAccess.IsAvailable());

        Play.Desktop();
        // Loading the desktop again withdraws the access granted before.
        Assert.False(SimulationAccess.IsAvailable());
        // A bare sudo replies with nothing and still grants access.
        Assert.Empty(Run("sudo"));
        Assert.True(SimulationAccess.IsAvailable());
    }
}
