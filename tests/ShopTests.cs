/*
 * Exercises the weapon shop. The constructor moves each test from the menu into choose_weapon and
 * keeps the chooseWeapons component in shop. Tests cover which gun a button shows, buying and
 * ammo, locks read from the saved purchase keys, the money label, free coins offline and online,
 * navigation, the turning gun model and the loading bar that follows. The online test points
 * HttpClient's default proxy at a local TcpListener, so the button's HTTP request is answered
 * locally with 200.
 */
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : GameTest
{
	/// <summary>
	/// In gun order: index i selects gun i + 1 in Selected_Guns and entry i of each gun array.
	/// </summary>
	static readonly string[] buttons = { "PistolGun", "shotGUn", "ak47GUn", "machinegun", "rpg", "newgun1", "newgun2", "newgun3" };

	chooseWeapons shop;

	public ShopTests()
	{
		Run("tap mainScene.playBt", "wait 0.1");
		shop = Get<chooseWeapons>();
	}

	[Fact]
	public void GunButtonsShowOnlyTheirGun()
	{
		// Walked from last to first so that each tap changes which gun is shown.
		for (int gun = 7; gun >= 0; gun--)
		{
			Run("wait 1.1", "tap chooseWeapons." + buttons[gun]);
			Assert.Equal(gun + 1, shop.Selected_Guns);
			for (int i = 0; i < 8; i++)
			{
				Assert.Equal(i == gun, shop.AllGUns[i].activeSelf);
				Assert.Equal(i == gun, shop.AllGUnsObj[i].activeSelf);
				Assert.Equal(i == gun, shop.selectGuns[i].enabled);
			}
			Assert.True(GameObject.Find("ForSound/gunload").GetComponent<AudioSource>().isPlaying);
		}
	}

	[Theory]
	[InlineData(0, 5000, "PISTOL_AMO", 9, "PISTOL_PURCHASE")]
	[InlineData(1, 10000, "SHOTGUN_AMO", 6, "SHOTGUN_PURCHASE")]
	[InlineData(2, 15000, "AK47_AMO", 30, "AK47_PURCHASE")]
	[InlineData(3, 25000, "MACHINEGUN_AMO", 100, "machinegun_PURCHASE")]
	[InlineData(4, 35000, "RPG_AMO", 3, "RPG_PURCHASE")]
	[InlineData(5, 40000, "NewGun1_AMO", 80, "NewGun1_PURCHASE")]
	[InlineData(6, 45000, "NewGun2_AMO", 6, "NewGun2_PURCHASE")]
	[InlineData(7, 75000, "NewGun3_AMO", 3, "NewGun3_PURCHASE")]
	public void EquipBuysTheSelectedGunOnce(int gun, int price, string ammo, int bundle, string purchase)
	{
		// Three buys per case. One coin short is refused and the lock stays shown. Price plus 100
		// pays exactly the price, leaving 100, adds the bundle to the 2 rounds already held (for
		// the pistol, 2 + 9 = 11) and saves gun + 1 under the purchase key. A third tap with
		// plenty of money changes nothing.
		PlayerPrefs.SetInt("Total_Money", price - 1);
		Run("tap chooseWeapons." + buttons[gun], "tap chooseWeapons.equipBT");
		Assert.Equal(price - 1, PlayerPrefs.GetInt("Total_Money"));
		Assert.Equal(0, PlayerPrefs.GetInt(purchase));
		Assert.True(shop.Gun_loack[gun].enabled);

		PlayerPrefs.SetInt("Total_Money", price + 100);
		PlayerPrefs.SetInt(ammo, 2);
		Run("tap chooseWeapons.equipBT");
		Assert.Equal(100, PlayerPrefs.GetInt("Total_Money"));
		Assert.Equal(2 + bundle, PlayerPrefs.GetInt(ammo));
		Assert.Equal(gun + 1, PlayerPrefs.GetInt(purchase));
		Assert.False(shop.Gun_loack[gun].enabled);
		Assert.True(shop.EQUIPEDImage[gun].activeSelf);

		PlayerPrefs.SetInt("Total_Money", 1000000);
		Run("tap chooseWeapons.equipBT");
		Assert.Equal(1000000, PlayerPrefs.GetInt("Total_Money"));
		Assert.Equal(2 + bundle, PlayerPrefs.GetInt(ammo));
	}

	[Fact]
	public void EnteringTheShopShowsTheLockOfEachGunNotOwned()
	{
		// A purchase key counts as owned only when it holds that gun's number. SHOTGUN 2 (index 1)
		// and NewGun3 8 (index 7) count; RPG_PURCHASE 1 is not 5, so the RPG stays locked.
		PlayerPrefs.SetInt("SHOTGUN_PURCHASE", 2);
		PlayerPrefs.SetInt("NewGun3_PURCHASE", 8);
		PlayerPrefs.SetInt("RPG_PURCHASE", 1);
		// Leaving and re-entering makes the shop read the keys again.
		Run("tap chooseWeapons.backBT", "wait 0.1", "tap mainScene.playBt", "wait 0.1");
		shop = Get<chooseWeapons>();
		for (int i = 0; i < 8; i++)
		{
			bool owned = i == 1 || i == 7;
			Assert.Equal(!owned, shop.Gun_loack[i].enabled);
			Assert.Equal(!owned, shop.buyBT[i].enabled);
		}
	}

	[Fact]
	public void MoneyLabelFollowsTheSavedTotal()
	{
		PlayerPrefs.SetInt("Total_Money", 777);
		Run("wait 0.02");
		Assert.Equal("777", shop.total_moneyTXt.text);
	}

	[Fact]
	public void FreeCoinsOfflineGreyTheButtonForTenSecondsAndShowTheAlert()
	{
		Button coin = shop.freeCoin.GetComponent<Button>();
		Run("tap chooseWeapons.video_OPEnAlertBT");
		Assert.True(shop.Money_VideoAlert.enabled);
		Run("tap chooseWeapons.video_freeCoin");
		Assert.False(coin.interactable);
		// With time scale 0 the grey-out does not count down, so the button stays disabled through
		// 12 s. In scaled time it re-enables between 9.8 s and 10.1 s.
		Time.timeScale = 0f;
		Run("wait 12");
		Assert.False(coin.interactable);
		Time.timeScale = 1f;
		Assert.True(shop.NoInternetAlert.enabled);
		Assert.DoesNotContain("ShowRewardAds", Ads.Asked);
		Run("wait 9.8");
		Assert.False(coin.interactable);
		Run("wait 0.3");
		Assert.True(coin.interactable);
		Run("tap chooseWeapons.video_freeCoin_close", "tap chooseWeapons.video_CloseAlertBT");
		Assert.False(shop.NoInternetAlert.enabled);
		Assert.False(shop.Money_VideoAlert.enabled);
	}

	[Fact]
	public void FreeCoinsOnlineAskForARewardedAd()
	{
		// Port 0 picks a free loopback port. The task reads only the request line, writes a
		// two-byte 200 reply, then closes.
		TcpListener proxy = new TcpListener(IPAddress.Loopback, 0);
		proxy.Start();
		Task answer = Task.Run(() =>
		{
			using (TcpClient client = proxy.AcceptTcpClient())
			{
				NetworkStream stream = client.GetStream();
				new System.IO.StreamReader(stream).ReadLine();
				byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 2\r\nConnection: close\r\n\r\nok");
				stream.Write(reply, 0, reply.Length);
			}
		});
		IWebProxy before = HttpClient.DefaultProxy;
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)proxy.LocalEndpoint).Port);
		try
		{
			Run("tap chooseWeapons.video_freeCoin");
			// Polls in 0.02 s steps, for at most 300 steps or six seconds of game time, because
			// the reply arrives on another thread.
			for (int i = 0; i < 300 && !Ads.Asked.Contains("ShowRewardAds"); i++)
				Run("wait 0.02");
		}
		finally
		{
			// Restored in finally so that a throw in the loop cannot leave the default proxy
			// pointing at a stopped listener.
			HttpClient.DefaultProxy = before;
			proxy.Stop();
		}
		// A completed accept task shows that the button's request went through the local proxy.
		Assert.True(answer.IsCompletedSuccessfully);
		Assert.Contains("ShowRewardAds", Ads.Asked);
		Assert.False(shop.NoInternetAlert.enabled);
		Assert.False(shop.freeCoin.GetComponent<Button>().interactable);
	}

	[Fact]
	public void BackGoesToTheMenuAndNextToTheLoadingBar()
	{
		Run("tap chooseWeapons.backBT", "wait 0.02");
		Assert.Equal("splash", EngineHost.LoadedScene);
		Run("tap mainScene.playBt", "wait 0.02", "tap chooseWeapons.NextBT", "wait 0.02");
		Assert.Equal("LoadingBar", EngineHost.LoadedScene);
	}

	[Fact]
	public void ShownGunTurnsAboutUpAtTwentyDegreesASecond()
	{
		Transform model = shop.AllGUnsObj[0].transform;
		// Starting from 10 degrees of yaw, one second at 20 degrees per second gives 30, and pitch
		// must stay 0.
		model.rotation = Quaternion.Euler(0f, 10f, 0f);
		Run("wait 1");
		Assert.Equal(30f, model.eulerAngles.y, 1);
		Assert.Equal(0f, model.eulerAngles.x, 3);
	}

	[Fact]
	public void LoadingCountsToAHundredBeforeThePlayAreaOpens()
	{
		Run("tap chooseWeapons.NextBT", "wait 0.5");
		Loading loading = Get<Loading>();
		Assert.Contains("HideBannerAds", Ads.Asked);
		Assert.Contains("HideBannerTop", Ads.Asked);
		// The percentage text must match the fill times 100. The loop then confirms the scene does
		// not switch before 99%; the next frame reads 100% with full fill, and the one after that
		// opens Playarea.
		Assert.Equal(loading.LevelSCR.fillAmount * 100f, float.Parse(loading.countertxt.text.TrimEnd('%')), 2);
		while (loading.countertxt.text != "99%")
		{
			Assert.Equal("LoadingBar", EngineHost.LoadedScene);
			Run("wait 0.02");
		}
		Run("wait 0.02");
		Assert.Equal("100%", loading.countertxt.text);
		Assert.Equal(1f, loading.LevelSCR.fillAmount);
		Run("wait 0.02");
		Assert.Equal("Playarea", EngineHost.LoadedScene);
	}
}
