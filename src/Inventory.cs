/*
 * Holds the player's item list as a scene singleton and announces changes through static events.
 * AddItemToInventory takes a copy of an item from the assigned database by ID, sets the given
 * value on it and appends it, then raises ItemAdded followed by UpdateInventory. The name and ID
 * lookups scan the list in order and return the first match or null.
 */
using UnityEngine;

public class Inventory : MonoBehaviour {

    public delegate void InventoryAction();

    public delegate void ItemDelegate(JF_Item item);
    public static event ItemDelegate ItemConsumed;
    public static event ItemDelegate ItemEquip;
    public static event ItemDelegate UnEquipItem;
    public static event ItemDelegate ItemAdded;
    public static event ItemDelegate ItemRemoved;
    public static event InventoryAction UpdateInventory;

    private static Inventory ThisInstance;
    public static Inventory instance
    {
        get
        {
            return ThisInstance;
        }
    }

    /// <summary>
    /// The first instance to wake is kept, and any later one destroys its whole GameObject at once.
    /// There is no DontDestroyOnLoad call, so the instance lasts only as long as its scene.
    /// </summary>
    void Awake()
    {
        if (ThisInstance != null)
        {
            DestroyImmediate(gameObject);
            return;
        }

        ThisInstance = this;
    }

    public ItemDataBase itemDatabase;

    public System.Collections.Generic.List<JF_Item> items = new System.Collections.Generic.List<JF_Item>();


    /// <summary>
    /// Duplicates are allowed: adding the same ID twice appends two separate copies, each with its
    /// own itemValue, and GetItemByID returns the earlier one.
    /// </summary>
    public void AddItemToInventory(int id,int value)
    {
        Debug.Log("add item");
        JF_Item item = itemDatabase.getItemByID(id);
        item.itemValue = value;
        items.Add(item);
        Event_ItemAdd(item);
    }

    public JF_Item GetItemByID(int id)
    {
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].itemID == id)
            {
                return items[i];
            }
        }
        return null;
    }

   public JF_Item GetItemByName(string name)
   {
       for (int i = 0; i < items.Count; i++)
       {
           if (items[i].itemName == name)
           {
               return items[i];
           }
       }
       return null;
   }

   /// <summary>
   /// This indexes the list directly, so a number outside 0 to Count-1 throws
   /// ArgumentOutOfRangeException.
   /// </summary>
   public JF_Item GetItemByList(int number)
    {
        return items[number];
    }

   public int GetItemListCount()
    {
        return items.Count;
    }

    public bool isHave(int id)
    {
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].itemID == id)
            {
                return true;
            }
        }
        return false;
    }

   /// <summary>
   /// UpdateInventory is always raised after the specific event, so general listeners such as
   /// SaveGameSystem run after item-specific ones.
   /// </summary>
   public void Event_ItemRemove(JF_Item item)
    {
        if (ItemRemoved != null)
        {
            ItemRemoved(item);
        }
        Event_Updated();
    }

    public void Event_ItemAdd(JF_Item item)
    {
        if (ItemAdded != null)
        {
            ItemAdded(item);
        }
        Event_Updated();
    }

    public void Event_Updated()
    {
        if (UpdateInventory != null)
        {
            UpdateInventory();
        }
    }

}
