/*
 * Holds an item database reference and a list of item IDs, itemsForBuy, set in the Inspector.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StoreMenu : MonoBehaviour {

    public ItemDataBase itemDatabase;
    public List<int> itemsForBuy = new List<int>();

}
