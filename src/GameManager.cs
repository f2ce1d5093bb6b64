/*
 * Keeps one persistent manager across scene loads, holds the saved no-ads flag and changes scenes
 * by name. Awake loads the flag from PlayerPrefs before the duplicate check, then keeps the first
 * instance with DontDestroyOnLoad; any later copy destroys itself. BuyADS sets and saves the flag,
 * raises the static OnAds event so listeners such as the settings screen can refresh, then reloads
 * the flag and turns ShowAds off.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Debug = UnityEngine.Debug;

public class GameManager : MonoBehaviour {
   
    public string currentLevelName;
    private static GameManager ThisInstance;
    public delegate void Purchase();
    /// <summary>
    /// Static, so listeners subscribe without an instance. It is null while no one is subscribed,
    /// which is why it is checked before being raised.
    /// </summary>
    public static event Purchase OnAds;
    public bool NOADSMODE;
    public bool NINJASKIN;
    public static string player_skin;

    public bool ShowAds = true;

    public bool NoADsMode
    {
        get { return NOADSMODE; }
        set
        {
            NOADSMODE = value;
            // Written as 1 or 0 under the same key that Save and Load use, so the choice survives
            // restarts.
            PlayerPrefs.SetInt("FD_NoAdsMode", (value == true ? 1 : 0));

        }
    }

    public bool NinjaSkin
    {
        get { return NINJASKIN; }
        set
        {
            NINJASKIN = value;
            PlayerPrefs.SetInt("FD_NinjaSkin", (value == true ? 1 : 0));

        }
    }

    public static GameManager instance {
		get{ return ThisInstance; }
	}

	void Awake()
    {
        Load();
        if (NoADsMode)
        {
            Debug.Log("sadasd");
            ShowAds = false;
        }
        Scene scene = SceneManager.GetActiveScene();
        currentLevelName = scene.name;

        if (ThisInstance != null)
        {
            DestroyImmediate(gameObject);
            return;
        }

        ThisInstance = this;
        DontDestroyOnLoad(gameObject);
    }

    public void LoadLevel(string sceneName)
    {
        currentLevelName = sceneName;
        // Asynchronous, so code after this call still runs in the current scene for now;
        // RestartLevel reuses the name stored just above.
        SceneManager.LoadSceneAsync(sceneName);
    }

    public void RestartLevel()
    {
        LoadLevel(currentLevelName);
    }

    public void LoadMainMenu()
    {
        LoadLevel("MainMenu");
    }

    public void BuyADS()
    {
        NOADSMODE = true;
        Save();
        if (OnAds != null)
        {
            OnAds();
        }
        Load();
        if (NoADsMode)
        {
            Debug.Log("sadasd");
            ShowAds = false;
        }
    }

    public void BuyNinja()
    {

    }

    public void BuyNightMap()
    {

    }

    public void Save()
    {
        PlayerPrefs.SetInt("FD_NoAdsMode", (NOADSMODE == true ? 1 : 0));
    }

    public void Load()
    {
        NOADSMODE = (PlayerPrefs.GetInt("FD_NoAdsMode") > 0 ? true : false);
    }

    public void DeleteSaves()
    {
        PlayerPrefs.DeleteAll();
    }
}
