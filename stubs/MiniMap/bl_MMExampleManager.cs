// Stand-in for the UGUI minimap library's example manager: the first of its maps that is active.
using UnityEngine;

public class bl_MMExampleManager : MonoBehaviour
{
	public bl_MiniMap[] MiniMaps = new bl_MiniMap[0];

	public bl_MiniMap GetActiveMiniMap
	{
		get
		{
			foreach (bl_MiniMap map in MiniMaps)
				if (map.gameObject.activeInHierarchy)
					return map;
			return null;
		}
	}
}
