/*
 * Checks the main menu that a fresh save starts in: first-launch defaults, the music and sound
 * switches, the control scheme and language choices, the share panel, outward buttons, the exit
 * dialog and the move to the weapon shop. The helpers Shown and Sound read a RawImage's enabled
 * flag and an AudioSource under ForSound. Most tests use them to check the screen and speakers
 * alongside the saved PlayerPrefs value.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	static bool Shown(string image) { return Get<RawImage>(image).enabled; }

	static AudioSource Sound(string name) { return GameObject.Find("ForSound/" + name).GetComponent<AudioSource>(); }

	[Fact]
	public void FirstLaunchSeedsTheSaveOnceAndStartsTheMenu()
	{
		// These are the values written on a first launch, read before the test changes anything.
		Assert.Equal(4000, PlayerPrefs.GetInt("Total_Money"));
		Assert.Equal(1, PlayerPrefs.GetInt("game103A_LEVEL"));
		Assert.Equal(1, PlayerPrefs.GetInt("gang_Music"));
		Assert.Equal(1, PlayerPrefs.GetInt("gang_Sound"));
		Assert.True(Sound("BackGroundSound").isPlaying);
		Assert.False(Sound("PlayAreaSound_0").isPlaying || Sound("PlayAreaSound_1").isPlaying || Sound("PlayAreaSound_2").isPlaying);
		Assert.Equal(0, PlayerPrefs.GetInt("SetCarController"));
		// The banner request arrives between 0.45 s and 0.55 s after the menu starts.
		Run("wait 0.45");
		Assert.DoesNotContain("ShowBannerAds", Ads.Asked);
		Run("wait 0.1");
		Assert.Contains("ShowBannerAds", Ads.Asked);

		// Restarting with changed prefs shows that seeding does not run over an existing save: the
		// changed money survives, and the off switches take effect at start.
		PlayerPrefs.SetInt("Total_Money", 123);
		PlayerPrefs.SetInt("gang_Music", 0);
		PlayerPrefs.SetInt("gang_Sound", 0);
		Player.Start(prefs);
		EngineHost.Frame();
		Assert.Equal(123, PlayerPrefs.GetInt("Total_Money"));
		Assert.Equal(0, PlayerPrefs.GetInt("gang_Music"));
		Assert.False(Sound("BackGroundSound").isPlaying);
		Assert.True(Shown("MusicOffImg") && !Shown("MusicOnImg"));
		Assert.True(Shown("SoundOffImg") && !Shown("SoundOnImg"));
	}

	[Fact]
	public void SettingsSwitchMusicAndSound()
	{
		Run("tap mainScene.settingCanvas_Open");
		Assert.True(Get<Canvas>("SettingCanvas").enabled);
		Run("tap mainScene.MusicOffClick");
		Assert.Equal(0, PlayerPrefs.GetInt("gang_Music"));
		Assert.True(Shown("MusicOffImg") && !Shown("MusicOnImg"));
		Assert.False(Sound("BackGroundSound").isPlaying);
		Run("tap mainScene.MusicOnClick");
		Assert.Equal(1, PlayerPrefs.GetInt("gang_Music"));
		Assert.True(Shown("MusicOnImg") && !Shown("MusicOffImg"));
		Assert.True(Sound("BackGroundSound").isPlaying);

		// The 1.1 s wait lets earlier button sounds end, so the close tap's silence shows the
		// sound switch is off.
		Run("tap mainScene.SoundOffClick", "wait 1.1");
		Assert.Equal(0, PlayerPrefs.GetInt("gang_Sound"));
		Assert.True(Shown("SoundOffImg") && !Shown("SoundOnImg"));
		Run("tap mainScene.settingCanvas_close");
		Assert.False(Get<Canvas>("SettingCanvas").enabled);
		Assert.False(Sound("BTSound").isPlaying);
		Run("tap mainScene.SoundOnClick");
		Assert.Equal(1, PlayerPrefs.GetInt("gang_Sound"));
		Assert.True(Shown("SoundOnImg") && !Shown("SoundOffImg"));
		Run("tap mainScene.settingCanvas_Open");
		Assert.True(Sound("BTSound").isPlaying);
	}

	[Theory]
	[InlineData("steeringControllerBT", 0, "SteeringBT")]
	[InlineData("ArrowControllerBT", 1, "ArrowBT")]
	[InlineData("tiltControllerBT", 2, "TiltBT")]
	public void ControlButtonsSaveTheChoiceAndLightOnlyTheirImage(string button, int saved, string image)
	{
		// Tilt and then Arrow are tapped first, so each case changes from an earlier choice.
		// Steering saves 0, Arrow 1 and Tilt 2, and only the matching image stays lit.
		Run("tap mainScene.tiltControllerBT", "tap mainScene.ArrowControllerBT", "tap mainScene." + button);
		Assert.Equal(saved, PlayerPrefs.GetInt("SetCarController"));
		foreach (string other in new[] { "SteeringBT", "ArrowBT", "TiltBT" })
			Assert.Equal(other == image, Shown(other));
	}

	[Fact]
	public void LanguageCanvasSavesKoreanAndSpanish()
	{
		Run("tap mainScene.Open_lanluagecanvas");
		Assert.True(Get<Canvas>("LanguageCanvas").enabled);
		Run("tap mainScene.Close_Korean_lanluage");
		Assert.False(Get<Canvas>("LanguageCanvas").enabled);
		// Korean saves 4 and Spanish 5. English closes the canvas but leaves 5 saved.
		Assert.Equal(4, PlayerPrefs.GetInt("select_lanluage"));
		Run("tap mainScene.Open_lanluagecanvas", "tap mainScene.Close_spanish_lanluage");
		Assert.Equal(5, PlayerPrefs.GetInt("select_lanluage"));
		Run("tap mainScene.Open_lanluagecanvas", "tap mainScene.Close_english_lanluage");
		Assert.False(Get<Canvas>("LanguageCanvas").enabled);
		Assert.Equal(5, PlayerPrefs.GetInt("select_lanluage"));
	}

	[Fact]
	public void ShareButtonShowsThenHidesThePanel()
	{
		Run("tap mainScene.FacebooksharingBT");
		Assert.True(Get<RawImage>("FBSharingPanel").gameObject.activeSelf);
		Run("tap mainScene.FacebooksharingBT");
		Assert.False(Get<RawImage>("FBSharingPanel").gameObject.activeSelf);
	}

	[Fact]
	public void RateMoreGamesAndPolicyReachOutward()
	{
		// The policy link is seen only through its printed OpenURL line. Console.Out is restored
		// in finally so that a failing tap does not leave later output going into this
		// StringWriter.
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		try
		{
			Run("tap mainScene.RateUsBT", "tap mainScene.MoreGameBT", "tap mainScene.PolicyLink");
		}
		finally
		{
			Console.SetOut(console);
		}
		Assert.Contains("RateUs", Ads.Asked);
		Assert.Contains("MoreGames", Ads.Asked);
		Assert.Contains("OpenURL http://privacy.example/policy.php", printed.ToString());
	}

	[Fact]
	public void ExitDialogAsksAnInterstitialAndQuitsOnYes()
	{
		Run("tap mainScene.ExitCanvasBT");
		Assert.True(Get<Canvas>("ExitCanvas").enabled);
		Run("wait 0.55");
		Assert.Contains("ShowIntersialGoogle", Ads.Asked);
		Run("tap mainScene.exitCanvas_NoBT");
		Assert.False(Get<Canvas>("ExitCanvas").enabled);
		Assert.False(EngineHost.QuitRequested);
		Assert.False(Player.Execute("tap mainScene.exitCanvas_YesBT"));
		Assert.True(EngineHost.QuitRequested);
	}

	[Fact]
	public void PlayLoadsTheShopAndKeepsTheSoundAndAdObjects()
	{
		// Both objects are found before the scene change, so Assert.Same can show the same
		// instances carry into choose_weapon. Exactly one BGSound may exist afterwards.
		GameObject sound = GameObject.Find("ForSound"), ads = GameObject.Find("Ads");
		Run("tap mainScene.playBt", "wait 0.1");
		Assert.Equal("choose_weapon", EngineHost.LoadedScene);
		Assert.True(sound && ads);
		Assert.Same(sound, GameObject.Find("ForSound"));
		Assert.Same(ads, GameObject.Find("Ads"));
		int bgSounds = 0;
		foreach (GameObject go in EngineHost.SceneObjects())
			if (go.GetComponent<BGSound>() != null)
				bgSounds++;
		Assert.Equal(1, bgSounds);
	}
}
