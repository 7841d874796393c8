/*
 * Drives the play area level by level and checks what the saved level sets up: spawn positions,
 * active enemies, music, the briefing pause, the countdown, each way a level can be won, the
 * reward paid, scene changes and the HUD texts. Each test starts through Level, which also caches
 * the gameHandle that the assertions read. Most tests then call Brief to get past the mission
 * briefing, because time stops while it is shown. AssertCompletesAndPaysOnce is the shared finish
 * check once a win condition has been met.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelFlowTests : GameTest
{
	/// <summary>
	/// Set by Level and null until then, so every test that reads game has to start with Level.
	/// </summary>
	gameHandle game;

	void Level(int level)
	{
		// The gameHandle is looked up only after StartLevel, because it is found in the scene that
		// the level loads.
		StartLevel(level, false);
		game = Get<gameHandle>();
	}

	void Brief()
	{
		// Waits out the ten seconds after which the briefing canvas opens and time stops, then
		// taps LetGo, which the briefing test shows restores time scale 1 and starts the timer.
		Run("wait 10", "tap gameHandle.LetGo");
	}

	/// <summary>
	/// Three punches, in one frame, on a foot enemy.
	/// </summary>
	void Kill(string enemy)
	{
		// The combo button is tapped once before the hits. Each loop pass then enters and exits
		// Bind_LeftHand against the enemy, for three hits in all.
		Run("tap PlayAreaControllers.combo2");
		for (int i = 0; i < 3; i++)
			Run("enter Bind_LeftHand " + enemy, "exit Bind_LeftHand " + enemy);
	}

	[Fact]
	public void PlayAreaStartsAtTheSavedLevel()
	{
		// Both counters are set non-zero so the checks below can show that starting level 5 resets
		// them to 0.
		PlayerPrefs.SetInt("Terrorist_Money", 55);
		PlayerPrefs.SetInt("coin_count", 55);
		// Cleared first so that the banner request checked at the end can only come from this
		// level start.
		Ads.Asked.Clear();
		Level(5);
		Assert.True(game.isActiveAndEnabled);
		Assert.Equal(new Vector3(88.57f, -0.031f, -37.09f), GameObject.Find("MainPlayer").transform.position);
		Assert.Equal(new Vector3(19.39f, -0.031f, -39.30f), GameObject.Find("LocationPOs").transform.position);
		// Of the first fourteen terrorists, only indices 0 and 3 are active on level 5.
		for (int i = 0; i < 14; i++)
			Assert.Equal(i == 0 || i == 3, game.all_terrorists[i].activeSelf);
		Assert.Equal(new Vector3(21.34f, -0.031f, -39.77f), game.all_terrorists[3].transform.position);
		Assert.Equal(0, PlayerPrefs.GetInt("Terrorist_Money"));
		Assert.Equal(0, PlayerPrefs.GetInt("coin_count"));
		Assert.True(GameObject.Find("ForSound/PlayAreaSound_1").GetComponent<AudioSource>().isPlaying);
		Assert.False(GameObject.Find("ForSound/BackGroundSound").GetComponent<AudioSource>().isPlaying);
		Run("wait 0.15");
		Assert.Contains("ShowBannerAds", Ads.Asked);
	}

	/// <summary>
	/// Level 6 plays track 0 and level 7 plays track 2, while level 5 above plays track 1.
	/// </summary>
	[Theory]
	[InlineData(6, true)]
	[InlineData(7, false)]
	public void PlayAreaMusicFollowsTheLevel(int level, bool firstTrack)
	{
		Level(level);
		Assert.Equal(firstTrack, GameObject.Find("ForSound/PlayAreaSound_0").GetComponent<AudioSource>().isPlaying);
		Assert.Equal(!firstTrack, GameObject.Find("ForSound/PlayAreaSound_2").GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void BriefingPausesAtTenSecondsWithTheLevelsTextOnly()
	{
		// Level 12's mission text is entry 11 of AllMissionText, which is the level minus one.
		Level(12);
		// The waits bracket the ten second mark. At 9.9 s time still runs and the canvas is
		// hidden; at 10.1 s the time scale is 0 and the canvas is shown.
		Run("wait 9.9");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(game.MissionCanvas.enabled);
		Run("wait 0.2");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(game.MissionCanvas.enabled);
		for (int i = 0; i < 30; i++)
			Assert.Equal(i == 11, game.AllMissionText[i].enabled);
		Run("tap gameHandle.LetGo");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(game.MissionCanvas.enabled);
		Assert.True(game.PlayerArrow.activeSelf);
		Assert.True(game.TimerTXT.enabled);
		Assert.Equal(200f, Timer.timer);
		Assert.Equal(0, Timer.TimesUpCount);
	}

	[Theory]
	[InlineData(29, true)]
	[InlineData(26, false)]
	public void CountdownEndsTheLevelOnlyWhereTheLevelHasATimeUp(int level, bool timesUp)
	{
		Level(level);
		Brief();
		Run("wait 1");
		// The label is minutes:seconds. For example, 199.4 s left reads "3:19", and 60 × 3 + 19 =
		// 199 is the truncated timer. Seconds must be padded to two digits, as in "0:05".
		string[] shown = game.TimerTXT.text.Split(':');
		Assert.Equal((int)Timer.timer, 60 * int.Parse(shown[0]) + int.Parse(shown[1]));
		Assert.Equal(2, shown[1].Length);
		// With the timer at half a second, a 0.6 s wait runs it out.
		Timer.timer = 0.5f;
		Run("wait 0.6");
		Assert.Equal(timesUp ? 0f : 1f, Time.timeScale);
		Assert.Equal(timesUp, Get<Timer>().lvlcompletedCanvas.enabled);
		// On a time-up level all three play area tracks stop; otherwise at least one keeps
		// playing.
		Assert.Equal(!timesUp, GameObject.Find("ForSound/PlayAreaSound_1").GetComponent<AudioSource>().isPlaying
			|| GameObject.Find("ForSound/PlayAreaSound_0").GetComponent<AudioSource>().isPlaying
			|| GameObject.Find("ForSound/PlayAreaSound_2").GetComponent<AudioSource>().isPlaying);
		// On both kinds of level the label stops at 0:00 rather than going negative.
		Assert.Equal("0:00", game.TimerTXT.text);
		// Cleared so that the interstitial checked next can only come from the end of the
		// countdown, a further 0.6 s on.
		Ads.Asked.Clear();
		Run("wait 0.6");
		Assert.Equal(timesUp, Ads.Asked.Contains("ShowIntersialGoogle"));
	}

	/// <summary>
	/// After a win, the completion canvas must stay hidden for 2.9 s and appear by 3.1 s. At that
	/// point time is stopped, the well-done sound is playing, the reward is shown and Total_Money
	/// has risen by exactly that reward. The second read, five seconds later, fails if the reward
	/// is paid again.
	/// </summary>
	void AssertCompletesAndPaysOnce(int reward)
	{
		int money = PlayerPrefs.GetInt("Total_Money");
		Run("wait 2.9");
		Assert.False(game.LevelCompletedCanvas.enabled);
		Run("wait 0.2");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(game.LevelCompletedCanvas.enabled);
		Assert.True(GameObject.Find("ForSound/weldone").GetComponent<AudioSource>().isPlaying);
		Assert.Equal(reward.ToString(), game.lvl_c_Txt.text);
		Assert.Equal(money + reward, PlayerPrefs.GetInt("Total_Money"));
		Run("wait 5");
		Assert.Equal(money + reward, PlayerPrefs.GetInt("Total_Money"));
	}

	[Fact]
	public void TerroristKillsCompleteTheLevel()
	{
		Level(1);
		Brief();
		// Set after Brief, so 300 is the value in place while the kills happen; level 1 then pays
		// 1800.
		PlayerPrefs.SetInt("Terrorist_Money", 300);
		Kill("Terrorist_0");
		Run("wait 1.5");
		Kill("Terrorist_1");
		AssertCompletesAndPaysOnce(1800);
	}

	[Fact]
	public void FighterKillsCompleteLevelNine()
	{
		Level(9);
		Brief();
		Kill("Fighter_6");
		Run("wait 1.5");
		Kill("Fighter_7");
		Assert.Equal(400, PlayerPrefs.GetInt("Terrorist_Money"));
		AssertCompletesAndPaysOnce(3400);
	}

	[Theory]
	[InlineData(6, 4, 2600)]
	[InlineData(10, 7, 3500)]
	[InlineData(21, 5, 4800)]
	public void DiamondsCompleteTheirLevels(int level, int diamonds, int reward)
	{
		Level(level);
		Brief();
		// Diamonds are numbered from 1. Each pickup gets 0.05 s before the next.
		for (int i = 1; i <= diamonds; i++)
			Run("enter PlayerDrivenCar Diamond_" + i, "wait 0.05");
		AssertCompletesAndPaysOnce(reward);
	}

	[Fact]
	public void DestroyedCarsCompleteLevelEighteen()
	{
		Level(18);
		Brief();
		// Seeds the RPG as bought, with two rounds, before the weapon is cycled right five times.
		PlayerPrefs.SetInt("RPG_PURCHASE", 5);
		PlayerPrefs.SetInt("RPG_AMO", 2);
		for (int i = 0; i < 5; i++)
			Run("tap PlayAreaControllers.GunsChangeRight");
		// The first rocket hits AI_Car_1, and car_count must read 1 after 2.1 s. The second hit,
		// on AI_Car_2, completes the level.
		Run("wait 0.1", "tap FireBullet.bulletfire", "wait 0.1", "hit Rocket(Clone) AI_Car_1", "wait 2.1");
		Assert.Equal(1, RPGbulletDestroy.car_count);
		Run("tap FireBullet.bulletfire", "wait 0.1", "hit Rocket(Clone) AI_Car_2", "wait 0.05");
		AssertCompletesAndPaysOnce(4500);
	}

	[Fact]
	public void CheckpointCompletesLevelFifteen()
	{
		Level(15);
		Brief();
		Run("wait 0.05", "enter Tank FinishLevel15", "wait 0.05");
		Assert.Null(GameObject.Find("FinishLevel15"));
		AssertCompletesAndPaysOnce(4000);
	}

	[Fact]
	public void CarTriggerCompletesLevelFourteenAfterTwoKills()
	{
		Level(14);
		Brief();
		Kill("Terrorist_0");
		Kill("Terrorist_1");
		// Two kills leave the counter at 2. Entering the car door resets it to 0 and hides CarIn
		// as the level completes.
		Assert.Equal(2, terrorists_controller.terrorists_Counts);
		Run("enter MainPlayer AI_Car_1/CarDoor");
		Assert.Equal(0, terrorists_controller.terrorists_Counts);
		Assert.False(Get<PlayAreaControllers>().CarIn.enabled);
		AssertCompletesAndPaysOnce(3900);
	}

	[Fact]
	public void FixedRewardLevelIgnoresTerroristMoney()
	{
		Level(4);
		Brief();
		PlayerPrefs.SetInt("Terrorist_Money", 300);
		// Setting the counter to 4 directly is enough to complete level 4, which pays a fixed 2400
		// despite the seeded terrorist money.
		terrorists_controller.terrorists_Counts = 4;
		AssertCompletesAndPaysOnce(2400);
		Assert.Equal(0, PlayerPrefs.GetInt("coin_count"));
	}

	[Theory]
	[InlineData(29, 30, true)]
	[InlineData(30, 30, false)]
	public void NextLevelGoesUpToThirty(int level, int next, bool loads)
	{
		Level(level);
		// Time is stopped first to show that NextLevelClick restores time scale 1. From 29 the
		// saved level becomes 30 and the loading bar opens; at 30 it stays 30 and the scene stays
		// Playarea.
		Time.timeScale = 0f;
		Run("tap gameHandle.NextLevelClick", "wait 0.02");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(next, PlayerPrefs.GetInt("game103A_LEVEL"));
		Assert.Equal(loads ? "LoadingBar" : "Playarea", EngineHost.LoadedScene);
	}

	[Fact]
	public void PauseResumeRestartHomeAndTheAdButtons()
	{
		Level(2);
		// Pausing stops time and level 2's track, and resuming restarts both.
		Run("tap PlayAreaControllers.pauseCanvasOpenBt");
		Assert.True(Get<PlayAreaControllers>().pausecanvas.enabled);
		Assert.Equal(0f, Time.timeScale);
		Assert.False(GameObject.Find("ForSound/PlayAreaSound_2").GetComponent<AudioSource>().isPlaying);
		Run("tap PlayAreaControllers.resumeBT");
		Assert.False(Get<PlayAreaControllers>().pausecanvas.enabled);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(GameObject.Find("ForSound/PlayAreaSound_2").GetComponent<AudioSource>().isPlaying);
		Run("tap PlayAreaControllers.moreGamesBT", "tap PlayAreaControllers.rateUsBT");
		Assert.Contains("MoreGames", Ads.Asked);
		Assert.Contains("RateUs", Ads.Asked);
		// Time is stopped again to show that restart sets it back to 1. The saved level stays 2.
		Time.timeScale = 0f;
		Run("tap PlayAreaControllers.restartBT", "wait 0.02");
		Assert.Equal("LoadingBar", EngineHost.LoadedScene);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(2, PlayerPrefs.GetInt("game103A_LEVEL"));
		Run("wait 2", "tap PlayAreaControllers.pauseCanvasOpenBt", "tap PlayAreaControllers.HomeBT", "wait 0.02");
		Assert.Equal("splash", EngineHost.LoadedScene);
		Assert.Equal(1f, Time.timeScale);
		Ads.Asked.Clear();
		Run("wait 0.6");
		Assert.Contains("ShowBannerAds", Ads.Asked);
	}

	[Fact]
	public void HudShowsLevelMoneyJobPriceAndTime()
	{
		Level(17);
		// Money is set after the level starts, so the labels must pick up the change within the
		// short wait.
		PlayerPrefs.SetInt("Total_Money", 4321);
		Run("wait 0.02");
		PlayAreaControllers pac = Get<PlayAreaControllers>();
		Assert.Equal("17", pac.PlayareaLevel.text);
		Assert.Equal("17", pac.PlayareaCarLevel.text);
		Assert.Equal("4321", pac.playareaMOney.text);
		Assert.Equal("4321", pac.rccCanvasMOney.text);
		// Level 17's job price is 4100 on both canvases. Elapsed time is formatted with two-digit
		// minutes ("00:00"), unlike the countdown's "0:00".
		Assert.Equal("4100", pac.jobprice_levelTxt.text);
		Assert.Equal("4100", pac.jobprice_Lostcanvas.text);
		Assert.Equal("00:00", game.Time_tookTXT.text);
		Assert.Equal(game.Time_tookTXT.text, game.Time_LostTXT.text);
	}

	[Fact]
	public void MissionPanelShowsTheLevelsTextAndIgnoresTapsForSevenSeconds()
	{
		Level(7);
		PlayAreaControllers pac = Get<PlayAreaControllers>();
		// Level 7 uses entry 6 of both mission arrays. After the mission panel opens, the car info
		// button does nothing for seven seconds: a tap at 6.9 s plays nothing, and a tap after the
		// close animation at 7.1 s works.
		Run("tap PlayAreaControllers.missionINFoBT");
		Assert.Equal("missionImg", pac.missionInfoObj.GetComponent<Animation>().playing);
		Assert.True(pac.playAreaMission[6].enabled);
		Run("wait 6.9", "tap PlayAreaControllers.missionCarINFoBT");
		Assert.Null(pac.missionCarInfoObj.GetComponent<Animation>().playing);
		Assert.False(pac.playAreaCarMission[6].enabled);
		Run("wait 0.2");
		Assert.Equal("missionclose", pac.missionInfoObj.GetComponent<Animation>().playing);
		Run("tap PlayAreaControllers.missionCarINFoBT");
		Assert.True(pac.playAreaCarMission[6].enabled);
	}

	[Theory]
	[InlineData(1, "LocationPOs")]
	[InlineData(6, "Diamond_1")]
	public void ArrowTurnsTowardTheTarget(int level, string target)
	{
		Level(level);
		Brief();
		Run("wait 0.05");
		Transform arrow = game.PlayerArrow.transform;
		Vector3 toward = GameObject.Find(target).transform.position - arrow.position;
		// Only the horizontal direction is compared. A dot product above 0.999 means the two
		// directions are within about 2.6 degrees.
		toward.y = 0f;
		Assert.True(Vector3.Dot(arrow.forward, toward.normalized) > 0.999f);
	}
}
