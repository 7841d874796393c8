using UnityEngine;

/// <summary>
/// Example shows how to make to create an item in runtime
/// like other players, bullets, etc
/// this example use Raycast to get clicked object position
/// </summary>
public class bl_CreateItemExample : MonoBehaviour {

    bl_MMExampleManager exampler;
    bl_MiniMap MiniMap;

    void Start()
    {
        exampler = GetComponent<bl_MMExampleManager>();
        // MiniMap is read only once here, so if no minimap is active at Start, Update returns
        // early on every frame.
        MiniMap = exampler.GetActiveMiniMap;
    }

    void Update()
    {
        if (MiniMap == null) return;
        //if we click on the map draw the item
        if (Input.GetButtonDown("Fire1"))
        {
            CreateItem();
        }
        //Do Hit
        if (Input.GetKeyDown(KeyCode.H))
        {
            MiniMap.DoHitEffect();
        }
    }

    /// <summary>
    /// Create the new item at the clicked position
    /// </summary>
    void CreateItem()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        // Only clicks whose ray hits a collider create an item, and the item is placed at that
        // world-space hit point.
        if (Physics.Raycast(ray, out hit))
        {
            Debug.DrawLine(ray.origin, hit.point, Color.red);
            bl_MMItemInfo NewItem = new bl_MMItemInfo(hit.point);
            MiniMap.CreateNewItem(NewItem);
        }
    }
}
