// Stand-in for the ad service, on the object "Ads": it records and prints what was asked. No ad
// plays and no reward is ever granted.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	public readonly List<string> Asked = new List<string>();

	void Ask(string what)
	{
		Asked.Add(what);
		Console.WriteLine("ads: " + what);
	}

	public void ShowBannerAds() { Ask("ShowBannerAds"); }

	public void HideBannerAds() { Ask("HideBannerAds"); }

	public void HideBannerTop() { Ask("HideBannerTop"); }

	public void ShowIntersialGoogle() { Ask("ShowIntersialGoogle"); }

	public void ShowRewardAds() { Ask("ShowRewardAds"); }

	public void RateUs() { Ask("RateUs"); }

	public void MoreGames() { Ask("MoreGames"); }
}
