/*
 * Per-scene singleton that handles finishing, restarting and leaving a level by delegating to
 * GameManager. It also holds the star counts for the level.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {

    private static LevelManager ThisInstance;
    public static LevelManager instance
    {
        get { return ThisInstance; }
    }

    void Awake()
    {
        if (ThisInstance != null)
        {
            DestroyImmediate(gameObject);
            return;
        }

        ThisInstance = this;
    }

    public int starsCollected;
    public int starsPrevCollected;
    public int starsMax;
    public int levelID;

    /// <summary>
    /// The menu load is asynchronous, so AddStars still runs this frame. It always awards exactly
    /// one star, which StarManager saves at once.
    /// </summary>
    public void FinishLevel()
    {
        GameManager.instance.LoadMainMenu();
        StarManager.instance.AddStars(1);
    }

    public void RestartLevel()
    {
        GameManager.instance.RestartLevel();
    }

    public void ReturnToMenu()
    {
        GameManager.instance.LoadMainMenu();
    }
}
