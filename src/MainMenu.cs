/*
 * Switches between main menu panels, moving the menu camera for some of them, and starts levels,
 * purchases and save deletion through the singletons. SetWindow hides currentWindow and shows the
 * panel at the given index in windows, so currentWindow must begin as the visible panel. Choosing
 * a level by ID stores its LevelData, then loads it only if StarManager's star total meets its
 * requirement.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour {

    public GameObject currentWindow;
    public List<GameObject> windows = new List<GameObject>();

    public List<LevelData> levels = new List<LevelData>();
    public LevelData currentLevel;
    public int currentLevelID;
    public ButtonsController levelController;
    public SettingsController settingsController;
    public CameraMenuController camera_controller;
    public Purchaser store;

    public void Start()
    {
        

    }

    /// <summary>
    /// Camera point 0 goes with window 0 here, as point 1 goes with window 4 in
    /// SetPlayerCustomization; these indexes refer to the Inspector lists.
    /// </summary>
    public void ReturnToMainMenu()
    {
        camera_controller.SetNewPos(0);
        SetWindow(0);
    }

    public void SetMenuPlay()
    {
        SetWindow(1);
        levelController.Refresh();
    }

    public void SetMenuSettings()
    {
        SetWindow(2);
        settingsController.Refresh();
    }

    public void SetPlayerCustomization()
    {
        camera_controller.SetNewPos(1);
        SetWindow(4);
    }

    public void OpenVK()
    {
        Application.OpenURL("https://vk.com/sample_studio");
    }

    public void SetWindow(int id)
    {
        currentWindow.SetActive(false);
        windows[id].SetActive(true);
        currentWindow = windows[id];
    }

    public void NextLevel()
    {

    }

    public void PrevLevel()
    {

    }

    public void SetLevelByID(int id)
    {
        print("SetLevelByID");
        SetLevel(levels[id]);
        LoadLevel();
    }

    public void SetLevel(LevelData lvl)
    {
        currentLevel = lvl;
    }

    public void LoadLevel()
    {
        int s = StarManager.instance.stars;

        // With 5 stars and starsRequire 6, nothing happens and no message is shown; at 6 stars the
        // scene loads.
        if (s >= currentLevel.starsRequire)
        {
            GameManager.instance.LoadLevel(currentLevel.LevelLoadName);
        }
    }

    public void LoadLevelAny(string level)
    {
        GameManager.instance.LoadLevel(level);
    }

    public void BuyNoAds()
    {
        store.BuyNonConsumable();
    }

    public void BuyNinja()
    {

    }

    public void Restore()
    {
        store.RestorePurchases();
    }

    public void DeleteSaves()
    {
        GameManager.instance.DeleteSaves();
    }
}
