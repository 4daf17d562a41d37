using UnityEngine;

/// <summary>
/// Access to the simulation: granted while the PlayerPrefs key "sudo" is 1, which the terminal's
/// sudo command sets and TerminalManager.Start resets to 0.
/// </summary>
public static class SimulationAccess
{
    public static bool IsAvailable()
    {
        return PlayerPrefs.GetInt("sudo") == 1;
    }
}
