public enum JF_ItemType
{
    Skin,
    Map
}
