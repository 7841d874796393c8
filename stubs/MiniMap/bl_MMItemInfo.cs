// Stand-in for the UGUI minimap library's item description: where the item stands.
using UnityEngine;

public class bl_MMItemInfo
{
	public Vector3 Position;

	public bl_MMItemInfo(Vector3 position)
	{
		Position = position;
	}
}
