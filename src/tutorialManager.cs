/*
 * Shows a tutorial panel when the firstTime preference is still unset or 0, then stores 1 so that
 * later starts skip it.
 */
using TMPro;
using OPS.Obfuscator.Attribute;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

[NotObfuscatedCauseAttribute("Class: Obfuscation of MonoBehaviours in Unity Assemblies got deactivated by settings.")]
[NotObfuscatedCauseAttribute("Namespace: Obfuscation of MonoBehaviours in Unity Assemblies got deactivated by settings.")]
public class tutorialManager : MonoBehaviour
{
    [NotObfuscatedCauseAttribute("Because of compatibility component: Unity - Compatibility : The class is a Unity class (MonoBehaviour/...) and the setting 'Obfuscate Public unity fields' is deactivated.")]
    [NotObfuscatedCauseAttribute("Because of your defined Field obfuscation settings.")]
    public GameObject tutorial;
    [NotObfuscatedCauseAttribute("Because of compatibility component: Unity - Compatibility : The class is a Unity class (MonoBehaviour/...) and the setting 'Obfuscate Public unity fields' is deactivated.")]
    [NotObfuscatedCauseAttribute("Because of your defined Field obfuscation settings.")]
    public Button pauseButton;

    [NotObfuscatedCauseAttribute("Because of your defined Method obfuscation settings.")]
    private void Tutorial()
    {
        // Besides showing the panel, this disables the pause button so it ignores clicks and sets
        // the time scale to 0, which halts time-scaled movement and physics until something sets
        // it back.
        tutorial.SetActive(true);
        pauseButton.enabled = false;
        Time.timeScale = 0f;
    }

    [NotObfuscatedCauseAttribute("Because of compatibility component: Unity - Compatibility : Is MonoBehaviour Method.")]
    [NotObfuscatedCauseAttribute("Because of your defined Method obfuscation settings.")]
    private void Start()
    {
        // GetInt returns 0 for a missing key, so on a fresh install the tutorial opens; storing 1
        // afterward means later starts skip it.
        if (PlayerPrefs.GetInt("firstTime") == 0)
        {
            Tutorial();
            PlayerPrefs.SetInt("firstTime", 1);
        }
    }
}
