/*
 * Listens to Inventory's static UpdateInventory event while enabled and prints a message on each
 * inventory change.
 */
using UnityEngine;

public class SaveGameSystem : MonoBehaviour {

    void OnEnable()
    {
        Inventory.UpdateInventory += SaveInventory;
    }

    void OnDisable()
    {
        Inventory.UpdateInventory -= SaveInventory;
    }

    public void SaveInventory()
    {
        print("Get inventory list");
    }

}
