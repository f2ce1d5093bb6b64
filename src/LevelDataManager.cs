/*
 * Holds a list of LevelData records edited in the Inspector, with no behaviour.
 */
using System.Collections.Generic;
using UnityEngine;

public class LevelDataManager : MonoBehaviour {

    public List<LevelData> levelInfo = new List<LevelData>();
}
