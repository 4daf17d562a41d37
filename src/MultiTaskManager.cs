/*
 * Mirrors each active child of open_windows as a taskbar button under this object, rebuilding them
 * all every 0.2 seconds. A window gets a button only if its name exactly matches a TaskType
 * member, and that member's icon is shown. Clicking a button moves the matching windows to the end
 * of open_windows' sibling order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class MultiTaskManager : MonoBehaviour
{
    public GameObject prefab_task;
    public List<Sprite> icons;
    public GameObject open_windows;
    public Material material;

    Dictionary<string, Sprite> iconDictionary;

    private Sprite GetIconByType(TaskType type)
    {
        // The icons list must follow TaskType's numeric order and hold at least four sprites,
        // since Start looks up every member.
        return icons[(int)type];
    }

    void Start()
    {

        // Maps each member name to its icon, for example "Txt" to icons[3].
        iconDictionary = Enum.GetValues(typeof(TaskType))
           .Cast<TaskType>()
           .ToDictionary(e => e.ToString(), GetIconByType);

        StartCoroutine(Sleep_Update());
    }

    IEnumerator Sleep_Update()
    {
        clear();

        for (int i = 0; i < open_windows.transform.childCount; i++)
        {
            GameObject game = open_windows.transform.GetChild(i).gameObject;

            if (game.activeSelf)
            {
                if (iconDictionary.TryGetValue(game.name, out Sprite icon))
                {
                    GameObject new_task = Instantiate(prefab_task, transform);
                    new_task.name = game.name;

                    new_task.transform.GetChild(0).GetComponent<Image>().sprite = icon;

                    // Only the Txt window's icon is given the extra material.
                    if (new_task.name == "Txt")
                        new_task.transform.GetChild(0).GetComponent<Image>().material = material;

                    new_task.GetComponent<Button>().onClick.AddListener(() => focus_On_Task(new_task));
                }
            }
        }

        yield return new WaitForSeconds(0.2f);
        // Re-running the coroutine, rather than looping, gives the 0.2-second refresh cycle.
        StartCoroutine(Sleep_Update());
    }

    public void clear()
    {
        for (int i = transform.childCount - 1; i >= 0; i--)
        {
            // Destroyed at once, so the rebuild that follows never sees old buttons; walking
            // backward keeps the remaining indices valid.
            DestroyImmediate(transform.GetChild(i).gameObject);
        }
    }

    public void focus_On_Task(GameObject task)
    {
        int moved = 0;
        // Subtracting moved stops the loop before windows already sent to the end, so they are not
        // moved twice.
        for (int i = 0; i < open_windows.transform.childCount - moved; i++)
        {
            Transform child = open_windows.transform.GetChild(i);
            // Matching is by name, so every open window sharing the clicked button's name is moved
            // to the front, in child order; the next window then takes index i.
            if (child.gameObject.name == task.name)
            {
                child.SetAsLastSibling();
                moved++;
                i--;
            }
        }
    }

    enum TaskType
    {
        Terminal = 0,
        MiniGame = 1,
        ErrorWindow = 2,
        Txt = 3,
    }
}
