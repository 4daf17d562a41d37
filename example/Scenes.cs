using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects in code as the scene would hold them, wired through the scripts'
/// public fields. Missing art is a blank placeholder.
/// </summary>
public static class Scenes
{
    public static DesktopScene Desktop;
    public static MiniGameScene MiniGame;

    public static void Register()
    {
        StandIn.RegisterScene(0, () => Desktop = new DesktopScene());
        StandIn.RegisterScene(1, () => MiniGame = new MiniGameScene());
    }

    internal static GameObject Ui(string name, Transform parent, params Type[] components)
    {
        // RectTransform goes first because the GameObject constructor takes the first Transform
        // among the components as the object's transform, which makes this a UI object.
        var go = new GameObject(name, components.Prepend(typeof(RectTransform)).ToArray());
        go.transform.parent = parent;
        return go;
    }

    internal static GameObject Label(string text, Transform parent)
    {
        // The object is named after its text, so Label("") below makes an object with an empty
        // name.
        GameObject label = Ui(text, parent, typeof(TextMeshProUGUI));
        label.GetComponent<TextMeshProUGUI>().text = text;
        return label;
    }
}

public class DesktopScene
{
    public GridManagement grid;
    public TerminalManager terminal;
    public Manager manager;
    public MultiTaskManager taskbar;
    public Clock clock;
    public GameObject windows, terminalWindow, txtWindow, errorWindow;
    public InputField input;
    public GameObject msgList;

    public DesktopScene()
    {
        // The canvas itself carries GridManagement, so grid.transform is the canvas and IconLabels
        // reads the canvas's children, the Templates holder among them.
        GameObject canvas = Scenes.Ui("Canvas", null, typeof(GridManagement));
        ((RectTransform)canvas.transform).sizeDelta = new Vector2(1920, 1080);
        // Templates wait in an inactive holder, as prefabs would, so icons cleared from the canvas
        // never take them along.
        Transform templates = Scenes.Ui("Templates", canvas.transform).transform;
        // Only the holder is inactive; each template keeps activeSelf true, so copies made from it
        // by Instantiate, which copies activeSelf, come out active.
        templates.gameObject.SetActive(false);
        grid = canvas.GetComponent<GridManagement>();
        grid.canvasRectTransform = (RectTransform)canvas.transform;
        grid.windows = new[] { "Console", "MiniGame", "???", "TextFile" }
            .Select(n => Scenes.Ui(n + "Icon", templates, typeof(Image), typeof(Button))).ToArray();
        grid.text = new[] { "Console", "MiniGame", "???" }.Select(n => Scenes.Label(n, templates)).ToArray();

        windows = Scenes.Ui("Windows", null);
        terminalWindow = Scenes.Ui("Terminal", windows.transform, typeof(ScrollRect), typeof(TerminalManager));
        terminalWindow.SetActive(false);
        terminal = terminalWindow.GetComponent<TerminalManager>();
        msgList = Scenes.Ui("MsgList", terminalWindow.transform);
        terminal.msgList = msgList;
        terminal.scroller = terminalWindow.GetComponent<ScrollRect>();
        // The input line sits among the message lines in msgList, which is why TerminalLines has
        // to leave it out.
        terminal.userInputLine = Scenes.Ui("UserInputLine", msgList.transform);
        Scenes.Ui("Prompt", terminal.userInputLine.transform, typeof(Text));
        input = Scenes.Ui("Input", terminal.userInputLine.transform, typeof(InputField)).GetComponent<InputField>();
        terminal.terminalInput = input;
        terminal.directoryLine = Scenes.Ui("DirectoryLine", templates);
        Scenes.Ui("Path", terminal.directoryLine.transform, typeof(Text));
        Scenes.Ui("Command", terminal.directoryLine.transform, typeof(Text));
        terminal.responseLine = Scenes.Ui("ResponseLine", templates, typeof(Text));
        ((RectTransform)terminal.responseLine.transform).sizeDelta = new Vector2(800, 20);
        terminal.gm = grid;

        txtWindow = Scenes.Ui("Txt", windows.transform);
        Scenes.Label("", Scenes.Ui("Body", txtWindow.transform).transform);
        txtWindow.SetActive(false);
        errorWindow = Scenes.Ui("ErrorWindow", windows.transform);
        Scenes.Label("Access denied", errorWindow.transform);
        errorWindow.SetActive(false);

        taskbar = Scenes.Ui("Taskbar", null, typeof(MultiTaskManager)).GetComponent<MultiTaskManager>();
        taskbar.prefab_task = Scenes.Ui("Task", templates, typeof(Button));
        Scenes.Ui("Icon", taskbar.prefab_task.transform, typeof(Image));
        taskbar.icons = Enumerable.Range(0, 4).Select(i => new Sprite { name = "icon" + i }).ToList();
        taskbar.open_windows = windows;
        taskbar.material = new Material { name = "TxtIcon" };

        clock = Scenes.Ui("Clock", null, typeof(TextMeshProUGUI), typeof(Clock)).GetComponent<Clock>();
        manager = new GameObject("Manager", typeof(Manager)).GetComponent<Manager>();
        manager.cursorSprite = new Texture2D { name = "Cursor" };
        manager.errorWindow = errorWindow;
        manager.txtWindow = txtWindow;
    }

    /// <summary>The terminal's lines, each line's texts joined, the input line left out.</summary>
    public List<string> TerminalLines()
    {
        var lines = new List<string>();
        // Only direct children of msgList count as lines. Each line's Text components are gathered
        // self first, then down its children in order, so a directory line whose Path reads
        // "/home" and whose Command reads "ls" gives "/home ls".
        for (int i = 0; i < msgList.transform.childCount; i++)
        {
            GameObject line = msgList.transform.GetChild(i).gameObject;
            if (line != terminal.userInputLine)
                lines.Add(string.Join(" ", line.GetComponentsInChildren<Text>().Select(t => t.text)));
        }
        return lines;
    }

    /// <summary>The labels of the icons on the desktop, in the grid's order.</summary>
    public List<string> IconLabels()
    {
        var labels = new List<string>();
        for (int i = 0; i < grid.transform.childCount; i++)
        {
            GameObject icon = grid.transform.GetChild(i).gameObject;
            // The inactive Templates holder and hidden icons are skipped here. Every active child
            // must have a TextMeshProUGUI in its active subtree, since index 0 takes the first one
            // found.
            if (icon.activeSelf)
                labels.Add(icon.GetComponentsInChildren<TextMeshProUGUI>()[0].text);
        }
        return labels;
    }
}

public class MiniGameScene
{
    /// <summary>
    /// Shared through the m and main fields by the player, the ground, the parallax layer and every
    /// follower, so whatever any of them writes shows up in Screen.
    /// </summary>
    public Material ground = new Material { name = "Ground" };
    public Material parallax = new Material { name = "Parallax" };
    public PlayerMovement2 player;
    public Animator playerAnimator;
    public Renderer groundRenderer;
    public List<BezierFollow> followers;
    public CameraFollow cameraFollow;
    public List<Animator> birds;
    public heartManager hearts;
    public TextMeshProUGUI score;
    public GameObject tutorialPanel;
    public Button pauseButton;

    public MiniGameScene()
    {
        // Set on each load because the list is static; the ground's sortingLayer "Ground" below is
        // one of these two names.
        SortingLayer.layers = new[] { new SortingLayer { name = "Default" }, new SortingLayer { name = "Ground" } };

        player = new GameObject("Player", typeof(Animator), typeof(PlayerMovement2)).GetComponent<PlayerMovement2>();
        player.velocita = new Vector2(0.01f, 0.01f);
        player.m = ground;
        playerAnimator = player.GetComponent<Animator>();

        GameObject groundObject = new GameObject("Ground", typeof(MeshRenderer), typeof(GroundControl));
        groundRenderer = groundObject.GetComponent<Renderer>();
        groundObject.GetComponent<GroundControl>().sortingLayer = "Ground";
        groundObject.GetComponent<GroundControl>().idLayer = 2;
        groundObject.GetComponent<GroundControl>().m = ground;

        TakeDataFromMainMaterial layer = new GameObject("Parallax", typeof(TakeDataFromMainMaterial)).GetComponent<TakeDataFromMainMaterial>();
        layer.main = ground;
        layer.second = parallax;
        layer.smooth = 0.5f;

        // Each route's four points: start, two control points, end.
        Transform route = new GameObject("Route").transform;
        // Route stays at the origin, so each point's world position equals the local one set here,
        // from (0, 0) to (8, 0).
        foreach (Vector3 point in new[] { new Vector3(0, 0, 0), new Vector3(2, 4, 0), new Vector3(6, 4, 0), new Vector3(8, 0, 0) })
        {
            Transform pointTransform = new GameObject("Point").transform;
            pointTransform.parent = route;
            pointTransform.localPosition = point;
        }
        // The three followers are seen through three kinds of component, a SpriteRenderer, a
        // MeshRenderer and a UI Image, and Screen's visibility check has to cover each kind.
        followers = new List<BezierFollow>
        {
            new GameObject("Tree", typeof(SpriteRenderer), typeof(BezierFollow)).GetComponent<BezierFollow>(),
            new GameObject("Rock", typeof(MeshRenderer), typeof(BezierFollow)).GetComponent<BezierFollow>(),
            Scenes.Ui("Sign", null, typeof(Image), typeof(BezierFollow)).GetComponent<BezierFollow>(),
        };
        foreach (BezierFollow follower in followers)
        {
            // routes is a serialized private field, set here as the scene file would set it.
            typeof(BezierFollow).GetField("routes", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(follower, new[] { route });
            // Each follower gets its own array holding the same Route. If the field is renamed,
            // GetField returns null and the scene's build throws.
            follower.speed = 1;
            follower.m = ground;
        }

        cameraFollow = new GameObject("Main Camera", typeof(CameraFollow)).GetComponent<CameraFollow>();
        cameraFollow.target = player.transform;
        cameraFollow.offset = new Vector3(0, 1, -10);

        // Screen lists the states these three animators last played, in this order, with "-" for
        // one that has never played.
        birds = Enumerable.Range(0, 3).Select(i => new GameObject("Bird" + i, typeof(Animator)).GetComponent<Animator>()).ToList();
        new GameObject("Sky", typeof(SkyManager)).GetComponent<SkyManager>().birdAnimator = birds;

        hearts = new GameObject("Hearts", typeof(heartManager)).GetComponent<heartManager>();
        hearts.hearts = Enumerable.Range(0, 3).Select(i => Scenes.Ui("Heart" + i, null, typeof(Image))).ToList();

        // One object carries both the text and scoreManager, and textScore is that same text, the
        // one Screen reads.
        GameObject scoreObject = Scenes.Ui("Score", null, typeof(TextMeshProUGUI), typeof(scoreManager));
        score = scoreObject.GetComponent<TextMeshProUGUI>();
        scoreObject.GetComponent<scoreManager>().textScore = score;

        tutorialManager tutorial = new GameObject("Tutorial", typeof(tutorialManager)).GetComponent<tutorialManager>();
        tutorialPanel = Scenes.Ui("TutorialPanel", null);
        tutorialPanel.SetActive(false);
        pauseButton = Scenes.Ui("Pause", null, typeof(Button)).GetComponent<Button>();
        tutorial.tutorial = tutorialPanel;
        tutorial.pauseButton = pauseButton;

        Scenes.Ui("Clock", null, typeof(TextMeshProUGUI), typeof(Clock));
    }

    /// <summary>What the screen shows, one entry a thing.</summary>
    public Dictionary<string, string> Screen()
    {
        // The keys are the same on every call, so the host can compare value by value. Material
        // floats that were never set read 0, which gives "scroll 0.0000" before the first write.
        var shown = new Dictionary<string, string>
        {
            ["ground"] = $"scroll {ground.GetFloat("_VerticalPosition"):F4}, across {ground.GetFloat("_HorizontalPosition"):F4}, total {ground.GetFloat("_VerticalTotalPosition"):F4}, layer {groundRenderer.sortingLayerName} {groundRenderer.sortingOrder}",
            ["parallax"] = $"scroll {parallax.GetFloat("_VerticalPosition"):F4}",
            ["player"] = $"moving {playerAnimator.GetBool("PlayerMoving")}, last move ({playerAnimator.GetFloat("LastMoveX")}, {playerAnimator.GetFloat("LastMoveY")})",
            ["camera"] = cameraFollow.transform.position.ToString(),
            ["birds"] = string.Join(" ", birds.Select(b => b.state ?? "-")),
            ["hearts"] = hearts.hearts.Count(h => h.activeSelf).ToString(),
            ["score"] = score.text,
            ["tutorial"] = tutorialPanel.activeSelf ? "shown, time stopped" : "hidden",
        };
        foreach (BezierFollow f in followers)
        {
            // Tree and Rock answer through their Renderer's enabled field. Sign has no Renderer,
            // so GetComponent gives null, ?. makes a null bool? and ?? falls back to the Image's
            // enabled.
            bool visible = f.GetComponent<Renderer>()?.enabled ?? f.GetComponent<Image>().enabled;
            // Keyed by object name, so the entries are "Tree", "Rock" and "Sign"; positions print
            // with two decimals, for example (2.00, 4.00, 0.00).
            shown[f.name] = $"at {f.transform.position}, scale {f.transform.localScale}, {(visible ? "shown" : "hidden")}";
        }
        return shown;
    }
}
