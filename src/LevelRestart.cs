/*
 * Reloads the scene at build index 0 asynchronously, whatever scene is currently active.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelRestart : MonoBehaviour {

    public void RestartLevel()
    {
        SceneManager.LoadSceneAsync(0);
    }

}
