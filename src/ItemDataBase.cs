/*
 * Stores item templates in a ScriptableObject asset and hands out copies. Callers such as
 * Inventory can change itemValue on the result without altering the template itself.
 */
using System.Collections.Generic;
using UnityEngine;

public class ItemDataBase : ScriptableObject
{
    [SerializeField]
    public List<JF_Item> itemList = new List<JF_Item>();


    public JF_Item getItemByID(int id)
    {
        for (int i = 0; i < itemList.Count; i++)
        {
            if (itemList[i].itemID == id)
            {
                return itemList[i].getCopy();
            }
        }
        return null;
    }

    public JF_Item getItemByName(string name)
    {
        for (int i = 0; i < itemList.Count; i++)
        {
            // Both names are lower-cased, so a search for "Sword" finds an entry named "sword".
            if (itemList[i].itemName.ToLower().Equals(name.ToLower()))
            {
                return itemList[i].getCopy();
            }
        }
        return null;
    }
}
