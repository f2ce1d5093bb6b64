/*
 * Pauses and resumes by setting the global Time.timeScale to 0 or 1.
 */
using UnityEngine;

public class PauseManager : MonoBehaviour {

    public static void PauseGame()
    {
        Time.timeScale = 0;
    }

    public static void ResumeGame()
    {
        Time.timeScale = 1;
    }
}
