/*
 * Per-level record of the display name, scene load name and star counts.
 */
using UnityEngine;

[System.Serializable]
public class LevelData
{
    public string LevelName = string.Empty;
    public string LevelLoadName = string.Empty;
    public int starsCollected;
    public int starsRequire;
    public int maxStars;
}
