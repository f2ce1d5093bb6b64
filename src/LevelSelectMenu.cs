/*
 * Drives a level picker that cycles through the levels array. It shows each map's name and image
 * and disables the Play button for locked entries. NextLevel and PrevLevel step currentLevel,
 * SetLevel wraps it at both ends, and Play loads the map being shown through GameManager.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class LevelSetting
{
    public string MapName = string.Empty;
    public string MapLoadName = string.Empty;
    public Sprite MapTexture;
    public bool isUnlocked;
}

public class LevelSelectMenu : MonoBehaviour {

    public LevelSetting[] levels;
    public Text LevelName;
    public Image levelLogo;

    public int currentLevel;

    public Image lockedLogo;
    public Button playButton;

    public void Start()
    {
        SetLevel(0);
    }

    public void NextLevel()
    {
        currentLevel++;
        SetLevel(currentLevel);
    }

    public void PrevLevel()
    {
        currentLevel--;
        SetLevel(currentLevel);
    }

    /// <summary>
    /// Out-of-range IDs wrap around: -1 becomes the last index and Length becomes 0. For example,
    /// with 4 levels, PrevLevel from level 0 shows level 3.
    /// </summary>
    public void SetLevel(int id)
    {
        if (id < 0)
        {
            id = levels.Length -1;
        }

        if (id > levels.Length - 1)
        {
            id = 0;
        }

        LevelName.text = levels[id].MapName;
        levelLogo.sprite = levels[id].MapTexture;
        // Writing back the wrapped id keeps currentLevel in range for Play and for the next step.
        currentLevel = id;

        if (!levels[currentLevel].isUnlocked)
        {
            lockedLogo.enabled = true;
            playButton.interactable = false;
        }
        else
        {
            lockedLogo.enabled = false;
            playButton.interactable = true;
        }
    }

    public void Play()
    {
        GameManager.instance.LoadLevel(levels[currentLevel].MapLoadName);
    }
}
