/*
 * Drives the desktop screen: its public methods open a text window for a file item, load other
 * scenes by build index, show an error window or quit. Start calls 값.갾 when 값.root is null, keeps
 * the first Manager as the shared Instance, destroys the GameObject of any later copy, then
 * applies the custom cursor. The scene methods count from the active scene's build index, so they
 * rely on the scene order in the build settings.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using OPS.Obfuscator.Attribute;
using TMPro;

[NotObfuscatedCauseAttribute("Class: Obfuscation of MonoBehaviours in Unity Assemblies got deactivated by settings.")]
[NotObfuscatedCauseAttribute("Namespace: Obfuscation of MonoBehaviours in Unity Assemblies got deactivated by settings.")]
public class Manager : MonoBehaviour
{
    [NotObfuscatedCauseAttribute("Because of your defined Field obfuscation settings.")]
    private static Manager w;

    [NotObfuscatedCauseAttribute("Because the method might be a gui method.")]
    public void startMini_Game()
    {
        Scene scene = SceneManager.GetActiveScene();
        // From build index 2 this loads 3; that index must exist in the build settings.
        SceneManager.LoadScene(scene.buildIndex + 1);
    }

    [NotObfuscatedCauseAttribute("Belonging field gets skipped: Because of your defined Field obfuscation settings.")]
    public static Manager Instance { [NotObfuscatedCauseAttribute("Belonging property gets skipped: Because of your defined Field obfuscation settings.")]
    get
    {
        return w;
    }

    [NotObfuscatedCauseAttribute("Because of your defined Method obfuscation settings.")]
    [NotObfuscatedCauseAttribute("Belonging property gets skipped: Because of your defined Field obfuscation settings.")]
    private set
    {
        w = value;
    } }

    [NotObfuscatedCauseAttribute("Because of compatibility component: Unity - Compatibility : Is MonoBehaviour Method.")]
    [NotObfuscatedCauseAttribute("Because of your defined Method obfuscation settings.")]
    private void Start()
    {
        // The desktop's file system is built once, when the desktop first starts, and lasts
        // through scene loads like the other static state.
        if (값.root == null)
            값.갾();
        // Unity's overloaded null check applies, so a Manager whose object was destroyed by an
        // earlier scene load counts as null and the new one takes its place.
        if (Instance == null)
        {
            Instance = this;
        }
        else
        {
            // Destroy takes effect at the end of the frame, so the cursor line below still runs
            // for this copy.
            Destroy(gameObject);
        }
        // Vector2.zero makes the texture's top-left corner the click point.
        Cursor.SetCursor(cursorSprite, Vector2.zero, CursorMode.ForceSoftware);
    }
    [NotObfuscatedCauseAttribute("Because of compatibility component: Unity - Compatibility : The class is a Unity class (MonoBehaviour/...) and the setting 'Obfuscate Public unity fields' is deactivated.")]
    [NotObfuscatedCauseAttribute("Because of your defined Field obfuscation settings.")]
    public Texture2D cursorSprite;
    [NotObfuscatedCauseAttribute("Because of compatibility component: Unity - Compatibility : The class is a Unity class (MonoBehaviour/...) and the setting 'Obfuscate Public unity fields' is deactivated.")]
    [NotObfuscatedCauseAttribute("Because of your defined Field obfuscation settings.")]
    public GameObject errorWindow;
    [NotObfuscatedCauseAttribute("Because of compatibility component: Unity - Compatibility : The class is a Unity class (MonoBehaviour/...) and the setting 'Obfuscate Public unity fields' is deactivated.")]
    [NotObfuscatedCauseAttribute("Because of your defined Field obfuscation settings.")]
    public GameObject txtWindow;

    [NotObfuscatedCauseAttribute("Because the method might be a gui method.")]
    public void read_file(GameObject txt_file)
    {
        // The file name is the text of the clicked item's first child, which must carry a
        // TextMeshProUGUI component.
        string fileName = txt_file.transform.GetChild(0).gameObject.GetComponent<TextMeshProUGUI>().text;
        txtWindow.SetActive(true);
        // The last sibling is drawn over the others, so the window appears in front.
        txtWindow.transform.SetAsLastSibling();
        // The window's grandchild label receives whatever 값.각갋 returns for the file name.
        txtWindow.transform.GetChild(0).GetChild(0).gameObject.GetComponent<TextMeshProUGUI>().text = 값.각갋(fileName);
    }
    [NotObfuscatedCauseAttribute("Because the method might be a gui method.")]
    public void start_Simulation()
    {
        if (SimulationAccess.IsAvailable())
        {
            Scene scene = SceneManager.GetActiveScene();
            // When SimulationAccess.IsAvailable is true this jumps three scenes ahead, from index
            // 1 to 4 for example, and returns before the error window is shown.
            SceneManager.LoadScene(scene.buildIndex + 3);
            return;
        }
        errorWindow.SetActive(true);
        errorWindow.transform.SetAsLastSibling();
    }

    [NotObfuscatedCauseAttribute("Because the method might be a gui method.")]
    public void shutDown()
    {
        Application.Quit();
    }
}
