// Stand-in for the minimap asset's item: HideItem() alone, which hides this item's marker on the minimap.
using UnityEngine;

public class bl_MiniMapItem : MonoBehaviour
{
    public bool hidden { get; private set; }
    public void HideItem() => hidden = true;
}
