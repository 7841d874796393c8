// Stand-in for the UGUI minimap library's map: it keeps the items created on it, counts the hit
// effects asked of it, and prints both.
using System;
using System.Collections.Generic;
using UnityEngine;

public class bl_MiniMap : MonoBehaviour
{
	public readonly List<bl_MMItemInfo> Items = new List<bl_MMItemInfo>();
	public int HitEffects;

	public void CreateNewItem(bl_MMItemInfo info)
	{
		Items.Add(info);
		Console.WriteLine("minimap: item at " + info.Position);
	}

	public void DoHitEffect()
	{
		HitEffects++;
		Console.WriteLine("minimap: hit effect");
	}
}
