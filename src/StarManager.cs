/*
 * Scene singleton for the player's star total. Start loads it from PlayerPrefs, where a missing
 * key reads as 0, and AddStars saves after each change. SetStars alone does not save.
 * GameManager.DeleteSaves clears this key as well.
 */
using UnityEngine;

public class StarManager : MonoBehaviour {

    private static StarManager ThisInstance;
    public static StarManager instance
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

    public int stars;

    public void Start()
    {
        Load();
    }

    public void AddStars(int count)
    {
        stars += count;
        Save();
    }

    public void SetStars(int value)
    {
        stars = value;
    }

    public void Save()
    {
        PlayerPrefs.SetInt("JF_Stars",stars);
    }

    public void Load()
    {
        SetStars(PlayerPrefs.GetInt("JF_Stars"));
    }
}
