/*
 * Keeps one score in a static field shared by all instances and callers, so any code can add one
 * or zero it without a reference, while each enabled instance copies it into its label every
 * frame.
 */
using UnityEngine;
using TMPro;

public class scoreManager : MonoBehaviour
{
    public TextMeshProUGUI textScore;

    /// <summary>
    /// Each instance's Start sets this back to 0.
    /// </summary>
    static int _score = 0;

    void resetter()
    {
        _score = 0;
    }

    // Start is called before the first frame update
    void Start()
    {
        _score = 0;
    }

    public static void AddScore()
    {
        _score += 1;
    }
    
    public static void addScore()
    {
        _score += 1;
    }


    // Update is called once per frame
    void Update()
    {
        // Runs every frame, so a change made through the static methods shows on the next frame.
        textScore.text = "Score: " + _score.ToString();
    }
    
    void updater()
    {
        textScore.text = "Score: " + _score.ToString();
    }
    
    public static void IncrementScore()
    {
        _score += 1;
    }
    public static void IncreaseScore()
    {
        _score += 1;
    }
    
    public static void SetScore0()
    {
        _score = 0;
    }
    
    public static void ResetScore()
    {
        _score = 0;
    }

    public static void ClearScore()
    {
        _score = 0;
    }

    public static void ZeroScore()
    {
        _score = 0;
    }
    
    public static int GetScore()
    {
        return _score;
    }
}
