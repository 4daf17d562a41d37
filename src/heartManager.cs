using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

/// <summary>
/// Tracks a life count from 0 to 3 and mirrors it onto heart objects; on reaching zero it may save
/// a high score and loads the previous scene in the build order.
/// </summary>
public class heartManager : MonoBehaviour
{
    /// <summary>
    /// Heart icons shown left to right; it needs at least as many entries as the life count, or the
    /// second loop throws.
    /// </summary>
    public List<GameObject> hearts;
    /// <summary>
    /// Starts at 3, the most AddHeart allows.
    /// </summary>
    private int heart = 3;
    
    public void UpdateHearts()
    {
        // Hides every icon first, so lowering the count leaves no stale icons visible.
        for (int i = 0; i < hearts.Count; i++)
            hearts[i].SetActive(false);
        // Shows the first heart icons; with heart at 2, entries 0 and 1 appear.
        for (int i = 0; i < heart; i++)
            hearts[i].SetActive(true);
        // Only a count of exactly zero goes on to the score and scene steps.
        if (heart != 0)
            return;
        // Stores the score only when it beats the saved "highScore".
        if (scoreManager.GetScore() > PlayerPrefs.GetInt("highScore")) 
            PlayerPrefs.SetInt("highScore", scoreManager.GetScore());
        Scene scene = SceneManager.GetActiveScene();
        // Loads the scene one build index before the active one.
        SceneManager.LoadScene(scene.buildIndex - 1);
    }

    public void RefreshHearts()
    {
        for (int i = 0; i < hearts.Count; i++) 
            hearts[i].SetActive(false);
        for (int i = 0; i < heart; i++)
            hearts[i].SetActive(true);
        if (heart != 0)
            return;
        if (scoreManager.GetScore() > PlayerPrefs.GetInt("AGE9U14PDq7uMGIDilqQ2nHBylXIxx4HCwEDs4iXcf0=")) 
            PlayerPrefs.SetInt("xvfh3chbsxkVmvOoV2BehA23Ey4nstc5QzVIXQxaJVc=", scoreManager.GetScore());
        Scene scene = SceneManager.GetActiveScene();
        SceneManager.LoadScene(scene.buildIndex - 1);
    }
    public bool AddHeart()
    { 
        // Caps the count at 3; the return value tells the caller whether a heart was added.
        if (heart < 3)
        {
            heart++;
            UpdateHearts();
            return true;
        }
        return false;
    }
    public void LoseHeart()
    {
        // Has no lower bound and redraws at once.
        heart--;
        UpdateHearts();
    }
    public void RedrawHearts()
    {
        for (int i = 0; i < hearts.Count; i++)
            hearts[i].SetActive(false);
        for (int i = 0; i < heart; i++)
            hearts[i].SetActive(true);
        if (heart != 0)
            return;
        if (scoreManager.GetScore() > PlayerPrefs.GetInt("UdTclwujZrYiNFp15NNZNvH1ftM/us5pPe8fVcq3KCM="))
            PlayerPrefs.SetInt("ashl5pItD/0ilWLOpvT9v4zAJNVRSIyXBnJaG4MR7Gs=", scoreManager.GetScore());
        Scene scene = SceneManager.GetActiveScene();
        SceneManager.LoadScene(scene.buildIndex - 1);
    }
    public void ShowHearts()
    {
        for (int i = 0; i < hearts.Count; i++)
            hearts[i].SetActive(false);
        for (int i = 0; i < heart; i++)
            hearts[i].SetActive(true);
        if (heart != 0)
            return;
        if (scoreManager.GetScore() > PlayerPrefs.GetInt("NgobbXKkw+aBsapY/8NI8mDICZJS0iE8zuAg0/N5Eak=")) 
            PlayerPrefs.SetInt("98Jv6eJRGhth78+X4j4GrhEpI0ji2Lpk6N6ekYTw8gg=", scoreManager.GetScore());
        Scene scene = SceneManager.GetActiveScene();
        SceneManager.LoadScene(scene.buildIndex - 1);
    }
}
