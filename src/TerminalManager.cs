/*
 * Runs an in-game text terminal: when Return is pressed in the focused input field, the command is
 * echoed as a prompt line and passed with the grid reference to Interpreter.Interpret. A coroutine
 * then types each returned string, one character at a time, into new lines under msgList. The
 * input line is kept as the last child so it sits below the output, and the scroll view is pinned
 * to the bottom. Up arrow recalls the single previous command and down arrow empties the field. A
 * first reply of "clear" wipes the output, and a first reply of "Shutting Down" quits.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TerminalManager : MonoBehaviour
{
    public GameObject directoryLine;
    public GameObject responseLine;
    public InputField terminalInput;
    public GameObject userInputLine;
    public ScrollRect scroller;
    public GameObject msgList;
    /// <summary>
    /// Set in Start to the response line's height plus 6.
    /// </summary>
    private float heightPad;

    public GridManagement gm;
    private string last_command;

    private void OnGUI()
    {
        string command;
        List<string> responses;

        // Only one command is remembered, so repeated presses give the same text.
        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            terminalInput.text = last_command;
        }
        if (Input.GetKeyDown(KeyCode.DownArrow))
        {
            terminalInput.text = "";
        }

        // Nothing runs unless the field is focused, holds text and Return went down this frame, so
        // empty entries are ignored.
        if (!terminalInput.isFocused || terminalInput.text == "" || !Input.GetKeyDown(KeyCode.Return))
        {
            return;
        }

        command = terminalInput.text;
        last_command = terminalInput.text;
        terminalInput.text = "";

        // Echo line: child Text 0 holds the prompt and child Text 1 the command.
        GameObject line = Instantiate(directoryLine, msgList.transform);
        line.transform.SetAsLastSibling();
        line.GetComponentsInChildren<Text>()[0].text = 값.각갇() + ">";
        line.GetComponentsInChildren<Text>()[1].text = command;
        line.GetComponentsInChildren<Text>()[1].alignment = TextAnchor.MiddleCenter;

        responses = Interpreter.Interpret(command, gm);
        // The coroutine runs at once up to its first wait, so the first reply line already exists
        // holding one character.
        StartCoroutine(addInterpreterResponse(responses));

        userInputLine.transform.SetAsLastSibling();
        terminalInput.ActivateInputField();
        terminalInput.Select();
        userInputLine.GetComponentsInChildren<Text>()[0].text = 값.각갇() + ">";

        Canvas.ForceUpdateCanvases();
        LayoutRebuilder.ForceRebuildLayoutImmediate(msgList.GetComponent<RectTransform>());

        if (responses.Count > 0)
        {
            // ClearScreen also stops the typing coroutine started above, so the cleared reply
            // lines never finish.
            if (responses[0] == "clear")
            {
                ClearScreen();
            }
            if (responses[0] == "Shutting Down")
            {
                Application.Quit();
            }
        }

        // 0 is the bottom of a vertical ScrollRect, so the view follows the newest line.
        scroller.verticalNormalizedPosition = 0f;
    }

    private IEnumerator addInterpreterResponse(List<string> responses)
    {
        for (int i = 0; i < responses.Count; i++)
        {
            GameObject res = Instantiate(responseLine, msgList.transform);
            res.transform.SetAsLastSibling();

            Vector2 listSize = msgList.GetComponent<RectTransform>().sizeDelta;
            // Each reply grows the list by heightPad; a 20-unit response line adds 26 units.
            msgList.GetComponent<RectTransform>().sizeDelta = new Vector2(listSize.x, listSize.y + heightPad);

            res.GetComponentsInChildren<Text>()[0].text = "";
            string response = responses[i];
            for (int j = 0; j < response.Length; j++)
            {
                res.GetComponentsInChildren<Text>()[0].text += response[j].ToString();
                // At 0.01 seconds per character, a 50-character reply takes at least half a
                // second, and the layout is rebuilt after every character.
                yield return new WaitForSeconds(0.01f);

                userInputLine.transform.SetAsLastSibling();
                Canvas.ForceUpdateCanvases();
                LayoutRebuilder.ForceRebuildLayoutImmediate(msgList.GetComponent<RectTransform>());
            }

            scroller.verticalNormalizedPosition = 0f;
        }
    }

    private void Start()
    {
        PlayerPrefs.SetInt("sudo", 0);
        last_command = "";
        heightPad = responseLine.GetComponent<RectTransform>().rect.height + 6f;
        terminalInput.ActivateInputField();
        terminalInput.Select();
    }

    private void Update()
    {
        // Reactivating every frame keeps the field taking keys after focus moves elsewhere.
        terminalInput.ActivateInputField();
    }

    private float getHighResponses(List<string> responses)
    {
        float height = 0f;
        for (int i = 0; i < responses.Count; i++)
        {
            height += heightPad + 6f;
        }
        return height;
    }

    public void ClearScreen()
    {
        // Replies still being typed would write into the lines destroyed below.
        StopAllCoroutines();
        Transform list = msgList.transform;
        // Destroy only takes effect at the end of the frame, so childCount and the indices stay
        // stable during this loop.
        for (int i = 0; i < list.childCount; i++)
        {
            Transform child = list.GetChild(i);
            if (child.gameObject != userInputLine)
            {
                Destroy(child.gameObject);
            }
        }
        userInputLine.transform.SetAsLastSibling();
    }
}
