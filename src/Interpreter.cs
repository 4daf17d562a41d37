using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs one terminal command through 값's file system and returns the reply lines, which
/// TerminalManager types out; "clear" and "Shutting Down" as first reply are acted on there.
/// </summary>
public static class Interpreter
{
    public static List<string> Interpret(string command, GridManagement gm)
    {
        List<string> response = new List<string>();
        // The command, its name and, for touch, the rest of the line as the file's content.
        string[] args = command.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (args.Length == 0)
        {
            return response;
        }

        if (args[0] == "sudo")
        {
            // Grants access to the simulation; what follows runs as a command of its own.
            PlayerPrefs.SetInt("sudo", 1);
            return Interpret(command.TrimStart().Substring(4), gm);
        }

        if (args.Length < 2 && (args[0] == "cd" || args[0] == "cat" || args[0] == "mkdir" || args[0] == "touch"))
        {
            response.Add(args[0] + ": missing name");
            return response;
        }

        switch (args[0])
        {
            case "ls":
                response.AddRange(값.각갃());
                break;
            case "cd":
                if (!값.각각(args[1]))
                    response.Add("No such folder: " + args[1]);
                break;
            case "cat":
                response.Add(값.각갅(args[1]));
                break;
            case "mkdir":
                if (!값.갿(args[1]))
                    response.Add("Name already taken: " + args[1]);
                break;
            case "touch":
                if (!값.각가(args[1], args.Length > 2 ? args[2] : ""))
                {
                    response.Add("Name already taken: " + args[1]);
                    break;
                }
                gm.BuildGrid();
                break;
            case "clear":
                response.Add("clear");
                break;
            case "shutdown":
                response.Add("Shutting Down");
                break;
            default:
                if (args[0].StartsWith("./"))
                    response.Add(값.각갆(args[0]));
                else
                    response.Add("Unknown command: " + args[0]);
                break;
        }
        return response;
    }
}
