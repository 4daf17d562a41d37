/*
 * Shows the local time as hours and minutes on a TextMeshPro UI label, rewriting the label on
 * every frame.
 */
using UnityEngine;
using TMPro;
using OPS.Obfuscator.Attribute;

[NotObfuscatedCauseAttribute("Class: Obfuscation of MonoBehaviours in Unity Assemblies got deactivated by settings.")]
[NotObfuscatedCauseAttribute("Namespace: Obfuscation of MonoBehaviours in Unity Assemblies got deactivated by settings.")]
public class Clock : MonoBehaviour {
    [NotObfuscatedCauseAttribute("Because of compatibility component: Unity - Compatibility : The class is a Unity class (MonoBehaviour/...) and the setting 'Obfuscate Public unity fields' is deactivated.")]
    [NotObfuscatedCauseAttribute("Because of your defined Field obfuscation settings.")]
    public TextMeshProUGUI timeText;

    [NotObfuscatedCauseAttribute("Because of compatibility component: Unity - Compatibility : Is MonoBehaviour Method.")]
    [NotObfuscatedCauseAttribute("Because of your defined Method obfuscation settings.")]
    void Start() {
        // The label is taken from this same GameObject, replacing anything set in the Inspector;
        // without a TextMeshProUGUI component here it becomes null and Update throws each frame.
        timeText = GetComponent<TextMeshProUGUI>();
    }

    [NotObfuscatedCauseAttribute("Because of compatibility component: Unity - Compatibility : Is MonoBehaviour Method.")]
    [NotObfuscatedCauseAttribute("Because of your defined Method obfuscation settings.")]
    void Update () {
        // "HH" gives a 24-hour clock, so 2:05 PM shows as 14:05.
        timeText.text = System.DateTime.Now.ToString("HH:mm");
    }
}
