/*
 * Describes one kind of inventory item. getCopy makes a shallow clone: the clone has its own
 * numbers and names but shares the icon and model references.
 */
using UnityEngine;

[System.Serializable]
public class JF_Item {

    public string itemName;
    public int itemID;
    public int itemValue = 1;
    public string itemDesc;
    public int maxStack = 1;
    public int indexItemInList = 999;
    public Sprite itemIcon;
    public GameObject itemModel;
    public JF_ItemType itemType;
    public float itemWeight;
    public int rarity;

    public JF_Item() { }

    public JF_Item getCopy()
    {
        return (JF_Item)this.MemberwiseClone();
    }

}
