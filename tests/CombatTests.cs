/*
 * Drives the combat scripts through the test host's command strings ("tap", "wait", "enter",
 * "exit", "hit") and checks their results in the scene: move clips and how long they lock other
 * moves, limb colliders, gun icons and PlayerPrefs ownership and ammo, bullets, rockets and car
 * hits, enemy and citizen health and death, enemy attacks on the player, and citizen walking. Each
 * test starts through Level, which enters the play area past the briefing and caches the player
 * and the FireBullet component, so these helpers are valid only after Level has run.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CombatTests : GameTest
{
	const string LeftHand = "MainPlayer/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_LeftShoulder/Bind_LeftArm/Bind_LeftForeArm/Bind_LeftHand";
	const string RightFoot = "MainPlayer/Bind_Hips/Bind_RightUpLeg/Bind_RightLeg/Bind_RightFoot";

	GameObject player;
	FireBullet fire;

	void Level(int level)
	{
		StartLevel(level, true);
		player = GameObject.Find("MainPlayer");
		fire = Get<FireBullet>();
	}

	/// <summary>
	/// Reads the clip name the object's Animation reports as playing, which is how every test below
	/// checks which move or reaction is on.
	/// </summary>
	static string Clip(GameObject go) { return go.GetComponent<Animation>().playing; }

	/// <summary>
	/// Counts scene objects by exact name, so spawned copies are matched by their "(Clone)" suffix.
	/// </summary>
	static int Count(string name) { return EngineHost.SceneObjects().Count(go => go.name == name); }

	static bool Playing(string sound) { return GameObject.Find("ForSound/" + sound).GetComponent<AudioSource>().isPlaying; }

	/// <summary>
	/// Moves the left-hand collider into the target's trigger and out again, then waits 0.1 s, so
	/// each call lands one punch; a combo2 tap must come first for the hand to count.
	/// </summary>
	void Punch(string target)
	{
		Run("enter Bind_LeftHand " + target, "exit Bind_LeftHand " + target, "wait 0.1");
	}

	[Theory]
	[InlineData("JumpBT", "sam_jump", 1.0, "RollingBT", "sam_rolling", true)]
	[InlineData("RollingBT", "sam_rolling", 1.3, "JumpBT", "sam_jump", true)]
	[InlineData("carslip", "slip", 1.5, "JumpBT", "sam_jump", true)]
	[InlineData("combo2", "sam_punch2", 1.3, "JumpBT", "sam_jump", false)]
	[InlineData("combo3", "sam_kick1", 1.8, "RollingBT", "sam_rolling", false)]
	[InlineData("carjump", "carjump", 1.7, "combo2", "sam_punch2", false)]
	public void MovesPlayTheirClipAndLockTheOthersForTheirTime(string move, string clip, float seconds, string other, string otherClip, bool moves)
	{
		// A move locks out the others for its time. For JumpBT, 0.5 s pass before the second tap,
		// which must not change the clip. Then 1.0 - 0.45 = 0.55 s more pass, about 1.05 s in all,
		// just past the lock, so the next tap plays the other clip.
		Level(1);
		Vector3 start = player.transform.position;
		Run("tap PlayAreaControllers." + move, "wait 0.5");
		Assert.Equal(clip, Clip(player));
		// moves says whether the move shifts the player more than 0.4 units within the first 0.5
		// s; the punch, kick and car jump rows expect it to stay put.
		Assert.Equal(moves, Vector3.Distance(start, player.transform.position) > 0.4f);
		Run("tap PlayAreaControllers." + other);
		Assert.Equal(clip, Clip(player));
		Run("wait " + (seconds - 0.45f).ToString(System.Globalization.CultureInfo.InvariantCulture), "tap PlayAreaControllers." + other);
		Assert.Equal(otherClip, Clip(player));
	}

	[Fact]
	public void PunchTurnsTheHandsOnAndKickTheFeet()
	{
		Level(1);
		Collider hand = GameObject.Find(LeftHand).GetComponent<Collider>(), foot = GameObject.Find(RightFoot).GetComponent<Collider>();
		Assert.False(hand.enabled || foot.enabled);
		// The hand collider is on 1.25 s into combo2 and off again by 1.35 s. The foot is on
		// within 0.1 s of combo3 and off by 1.85 s.
		Run("tap PlayAreaControllers.combo2", "wait 1.25");
		Assert.True(hand.enabled);
		Assert.False(foot.enabled);
		Run("wait 0.1");
		Assert.False(hand.enabled);
		Run("tap PlayAreaControllers.combo3", "wait 0.1");
		Assert.True(foot.enabled);
		Assert.False(hand.enabled);
		Run("wait 1.75");
		Assert.False(foot.enabled);
	}

	[Theory]
	[InlineData(1, "Citizen_Man", 65f, "ManHit")]
	[InlineData(1, "Citizen_Woman", 65f, "GirlHit")]
	[InlineData(1, "Terrorist_0", 60f, "ManHit")]
	[InlineData(9, "Fighter_6", 60f, "ManHit")]
	public void LimbsDamageCitizensAndTerrorists(int level, string target, float health, string sound)
	{
		Level(level);
		Run("tap PlayAreaControllers.combo2");
		Punch(target);
		GameObject victim = GameObject.Find(target);
		// Each enemy kind keeps health under its own field, so the chain reads whichever of the
		// three components the victim has.
		float left = victim.GetComponent<CityzenDeath>() != null ? victim.GetComponent<CityzenDeath>().Health
			: victim.GetComponent<terrorists_controller>() != null ? victim.GetComponent<terrorists_controller>().policeHealth
			: victim.GetComponent<terroristsFightControl>().mafiahealth;
		// Since one bullet leaves 100 minus its damage in PlayerBulletsDamageByKind, health starts
		// at 100 here, so a punch takes 35 from a citizen and 40 from an enemy.
		Assert.Equal(health, left);
		Assert.Equal(1, Count("blood_Dust(Clone)"));
		// StartsWith matches any numbered variant of the sound's source, such as ManHit_0 to
		// ManHit_2.
		Assert.Contains(GameObject.Find("ForSound").GetComponentsInChildren<AudioSource>(), s => s.isPlaying && s.name.StartsWith(sound));
		Assert.Contains(GameObject.Find("ForSound").GetComponentsInChildren<AudioSource>(), s => s.isPlaying && s.name.StartsWith("punch"));
	}

	[Fact]
	public void GunChangesStepThroughIconsAndLockTheGunsNotOwned()
	{
		Level(1);
		// Only the shotgun is owned; the purchase key holds the gun's icon index, here 2, so
		// stepping onto the pistol icon shows the lock.
		PlayerPrefs.SetInt("SHOTGUN_PURCHASE", 2);
		PlayAreaControllers pac = Get<PlayAreaControllers>();
		// Each GunsChangeRight tap steps one icon to the right from icon 0, which has no gun.
		Run("tap PlayAreaControllers.GunsChangeRight");
		Assert.True(pac.allgunsImg[1].enabled && !pac.allgunsImg[0].enabled);
		Assert.True(pac.allGunsObj[0].activeSelf && pac.GunsFires.activeSelf);
		Assert.True(pac.gunLock.enabled);
		Assert.Equal(110, PlayerPrefs.GetInt("gun"));
		Run("tap PlayAreaControllers.GunsChangeRight", "wait 0.02");
		Assert.True(pac.allgunsImg[2].enabled && pac.allGunsObj[1].activeSelf && !pac.allGunsObj[0].activeSelf);
		Assert.False(pac.gunLock.enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("gun"));
		// Two left taps return to icon 0, which hides every gun and the fire controls and puts the
		// player back to idle.
		Run("tap PlayAreaControllers.GunsChangeLeft", "tap PlayAreaControllers.GunsChangeLeft");
		Assert.True(pac.allgunsImg[0].enabled);
		Assert.False(pac.GunsFires.activeSelf || pac.allGunsObj.Any(g => g.activeSelf));
		Assert.Equal("sam_idle", Clip(player));
	}

	[Theory]
	[InlineData(1, 5, 3, "PISTOL_PURCHASE", 1)]
	[InlineData(1, 0, 3, "PISTOL_PURCHASE", 0)]
	[InlineData(1, 5, 0, "PISTOL_PURCHASE", 0)]
	[InlineData(7, 5, 3, "NewGun2_PURCHASE", 1)]
	public void GunFiresOnlyWhenOwnedAndLoaded(int icon, int owned, int ammo, string purchase, int shots)
	{
		Level(1);
		string ammoKey = icon == 1 ? "PISTOL_AMO" : "NewGun2_AMO";
		// An owned gun's purchase key holds its icon index and an unowned one holds 0. The rows
		// cover owned with ammo (one shot, 3 becomes 2), unowned (no shot, ammo left at 3) and
		// owned but empty (no shot, reload image shown).
		PlayerPrefs.SetInt(purchase, owned == 0 ? 0 : icon);
		PlayerPrefs.SetInt(ammoKey, ammo);
		for (int i = 0; i < icon; i++)
			Run("tap PlayAreaControllers.GunsChangeRight");
		Run("wait 0.02", "tap FireBullet.bulletfire", "wait 0.05");
		// The fire tap sets CameraPosChange to 1 even when no shot leaves the gun.
		Assert.Equal(1, FireBullet.CameraPosChange);
		Assert.Equal(shots, Count("PlayerBullet(Clone)"));
		Assert.Equal(ammo - shots, PlayerPrefs.GetInt(ammoKey));
		Assert.Equal(shots, Count("MuzzleFlash(Clone)"));
		Assert.Equal(shots == 1, Playing(icon == 1 ? "PistolSound" : "AK47Sound"));
		Assert.Equal(owned > 0 && ammo == 0, fire.reloadIMaGE.enabled);
	}

	[Theory]
	[InlineData(3, "AK47_PURCHASE", "AK47_AMO")]
	[InlineData(4, "machinegun_PURCHASE", "MACHINEGUN_AMO")]
	[InlineData(6, "NewGun1_PURCHASE", "NewGun1_AMO")]
	public void AutomaticGunsRepeatEveryTenthOfASecondUntilStopped(int icon, string purchase, string ammoKey)
	{
		Level(1);
		PlayerPrefs.SetInt(purchase, icon);
		PlayerPrefs.SetInt(ammoKey, 50);
		for (int i = 0; i < icon; i++)
			Run("tap PlayAreaControllers.GunsChangeRight");
		// Firing for 0.35 s gives shots near 0, 0.1, 0.2 and 0.3 s, so 4 bullets and 50 - 4 = 46
		// ammo. The 0.5 s wait after the stop tap shows no more come.
		Run("wait 0.02", "tap FireBullet.bulletfire", "wait 0.35", "tap FireBullet.bulletfireStop", "wait 0.5");
		Assert.Equal(4, Count("PlayerBullet(Clone)"));
		Assert.Equal(46, PlayerPrefs.GetInt(ammoKey));
		Assert.False(fire.firing_light.activeSelf);
	}

	[Theory]
	[InlineData(1, "PISTOL_AMO", 9, 100)]
	[InlineData(2, "SHOTGUN_AMO", 6, 100)]
	[InlineData(3, "AK47_AMO", 30, 200)]
	[InlineData(4, "MACHINEGUN_AMO", 100, 300)]
	[InlineData(5, "RPG_AMO", 3, 350)]
	[InlineData(6, "NewGun1_AMO", 80, 350)]
	[InlineData(7, "NewGun2_AMO", 6, 350)]
	[InlineData(8, "NewGun3_AMO", 3, 350)]
	public void ReloadAddsTheGunsClipAndCostsMoney(int icon, string ammoKey, int clip, int cost)
	{
		Level(1);
		string[] purchases = { "PISTOL_PURCHASE", "SHOTGUN_PURCHASE", "AK47_PURCHASE", "machinegun_PURCHASE", "RPG_PURCHASE", "NewGun1_PURCHASE", "NewGun2_PURCHASE", "NewGun3_PURCHASE" };
		// purchases is in icon order, so index icon - 1 marks that gun owned under its own icon
		// number.
		PlayerPrefs.SetInt(purchases[icon - 1], icon);
		for (int i = 0; i < icon; i++)
			Run("tap PlayAreaControllers.GunsChangeRight");
		Run("wait 0.02");
		// The ammo key was never set and reads 0, so the reload image is already up before the
		// reload tap.
		Assert.True(fire.reloadIMaGE.enabled);
		int money = PlayerPrefs.GetInt("Total_Money");
		Run("tap FireBullet.reloadGun", "wait 0.02");
		Assert.Equal(clip, PlayerPrefs.GetInt(ammoKey));
		Assert.Equal(money - cost, PlayerPrefs.GetInt("Total_Money"));
		Assert.False(fire.reloadIMaGE.enabled);
	}

	[Fact]
	public void AimingTurnsTheReticleRedOverTargetsAndJoypossionLeavesIt()
	{
		Level(1);
		// A fire tap with no gun selected still enters the aiming view that joypossion later
		// leaves.
		Run("tap FireBullet.bulletfire", "wait 0.05");
		GameObject citizen = GameObject.Find("Citizen_Man");
		// Walking is turned off so the citizen stays where the test puts it.
		citizen.GetComponent<CharacterWalking>().enabled = false;
		Vector3 chest = fire.transform.position + fire.transform.forward * 20f - Vector3.up * 1.2f;
		citizen.transform.position = chest + Vector3.up * 2.6f;
		Run("wait 0.02");
		Assert.Equal(Color.white, fire.RawIMGscope.color);
		citizen.transform.position = chest;
		Run("wait 0.02");
		Assert.Equal(Color.red, fire.RawIMGscope.color);
		// Removing the tag turns the reticle white again with the citizen still on the line, so
		// the colour depends on the tag and not only on the ray hit.
		citizen.tag = "Untagged";
		Run("wait 0.02");
		Assert.Equal(Color.white, fire.RawIMGscope.color);
		Assert.False(fire.joy.activeSelf);
		Assert.False(fire.action_Button[0].GetComponent<Button>().interactable);
		Run("tap FireBullet.joypossion", "wait 0.02");
		Assert.Equal(0, FireBullet.CameraPosChange);
		Assert.True(fire.joy.activeSelf);
		Assert.False(fire.scopeDisable.enabled);
		Assert.True(fire.action_Button.All(b => b.GetComponent<Button>().interactable));
		Assert.Equal(10, PlayerPrefs.GetInt("delayfire"));
	}

	[Theory]
	[InlineData(1, "Citizen_Man", "cityzens", 50f)]
	[InlineData(1, "Terrorist_0", "terrorists", 30f)]
	[InlineData(9, "Fighter_6", "terrorists_firing", 30f)]
	public void PlayerBulletsDamageByKind(int level, string target, string tag, float damage)
	{
		Level(level);
		PlayerPrefs.SetInt("PISTOL_PURCHASE", 1);
		PlayerPrefs.SetInt("PISTOL_AMO", 1);
		// One owned pistol round is selected and fired, then reported hitting the target. The
		// bullet is gone afterwards, and a hit citizen stops walking.
		Run("tap PlayAreaControllers.GunsChangeRight", "wait 0.02", "tap FireBullet.bulletfire", "wait 0.02", "hit PlayerBullet(Clone) " + target, "wait 0.02");
		GameObject victim = GameObject.Find(target);
		Assert.Equal(tag, victim.tag);
		float health = tag == "cityzens" ? victim.GetComponent<CityzenDeath>().Health : tag == "terrorists" ? victim.GetComponent<terrorists_controller>().policeHealth : victim.GetComponent<terroristsFightControl>().mafiahealth;
		Assert.Equal(100f - damage, health);
		Assert.Equal(0, Count("PlayerBullet(Clone)"));
		if (tag == "cityzens")
			Assert.False(victim.GetComponent<CharacterWalking>().enabled);
	}

	[Fact]
	public void RocketsDestroyCarsAndBlowUpOnTheGround()
	{
		Level(1);
		// The RPG's icon is 5, so five right taps select it; two rockets give one for the car and
		// one for the ground.
		PlayerPrefs.SetInt("RPG_PURCHASE", 5);
		PlayerPrefs.SetInt("RPG_AMO", 2);
		for (int i = 0; i < 5; i++)
			Run("tap PlayAreaControllers.GunsChangeRight");
		Run("wait 0.02", "tap FireBullet.bulletfire", "wait 0.02");
		int money = PlayerPrefs.GetInt("Total_Money");
		// A rocket on a car removes the car, counts it, pays 200 and leaves one car blast.
		Run("hit Rocket(Clone) AI_Car_1", "wait 0.02");
		Assert.Null(GameObject.Find("AI_Car_1"));
		Assert.Equal(1, RPGbulletDestroy.car_count);
		Assert.Equal(money + 200, PlayerPrefs.GetInt("Total_Money"));
		Assert.Equal(1, Count("AI_Car_1_Blast(Clone)"));
		Assert.Equal(0, Count("Rocket(Clone)"));
		// The second rocket is fired 2.1 s later, and its sound plays while it flies.
		Run("wait 2.1", "tap FireBullet.bulletfire", "wait 0.02");
		Assert.True(Playing("RPGsound"));
		// A ground hit stops the rocket sound and leaves car_count at 1, because only car hits are
		// counted.
		Run("hit Rocket(Clone) final_city", "wait 0.02");
		Assert.Equal(2, Count("Bomb_Blast(Clone)"));
		Assert.False(Playing("RPGsound"));
		Assert.Equal(1, RPGbulletDestroy.car_count);
	}

	[Theory]
	[InlineData(1, "Terrorist_0")]
	[InlineData(9, "Fighter_6")]
	public void CarHitsDamageEnemiesByTen(int level, string enemy)
	{
		Level(level);
		Run("hit AI_Car_1 " + enemy);
		GameObject victim = GameObject.Find(enemy);
		// A car hit takes 10 from an enemy's starting 100.
		Assert.Equal(90f, level == 1 ? victim.GetComponent<terrorists_controller>().policeHealth : victim.GetComponent<terroristsFightControl>().mafiahealth);
		Assert.True(Playing("ManHit_0") || Playing("ManHit_1") || Playing("ManHit_2"));
	}

	[Fact]
	public void TerroristDiesOnlyBelowZeroAndIsCountedAndPaidOnce()
	{
		Level(1);
		terrorists_controller terrorist = Get<terrorists_controller>("Terrorist_0");
		// With health at 80, two punches of 40 leave exactly 0. The terrorist is not yet counted,
		// so death needs health below zero.
		terrorist.policeHealth = 80f;
		int money = PlayerPrefs.GetInt("Total_Money");
		Run("tap PlayAreaControllers.combo2");
		Punch("Terrorist_0");
		Punch("Terrorist_0");
		Assert.Equal(0f, terrorist.policeHealth);
		Assert.Equal(0, terrorists_controller.terrorists_Counts);
		// The third punch takes it below zero. The fourth lands after death, and the count of 1
		// and single 200 payment show a dead enemy is counted and paid once.
		Punch("Terrorist_0");
		Punch("Terrorist_0");
		Assert.Equal(1, terrorists_controller.terrorists_Counts);
		Assert.Equal(money + 200, PlayerPrefs.GetInt("Total_Money"));
		Assert.Equal("sam_death", Clip(terrorist.gameObject));
		Assert.Equal(0f, terrorist.maleHealthBar.fillAmount);
		Run("wait 8.1");
		// A destroyed Unity object converts to false, so this checks the terrorist was removed by
		// 8.1 s after death.
		Assert.False(terrorist);
	}

	[Fact]
	public void FighterDiesOnlyBelowZeroAndIsCountedAndPaidOnce()
	{
		Level(9);
		terroristsFightControl fighter = Get<terroristsFightControl>("Fighter_6");
		Run("tap PlayAreaControllers.combo2");
		// From 100, two punches leave 20 and the fourth lands after death. The fighter's pay goes
		// to Terrorist_Money, not Total_Money.
		Punch("Fighter_6");
		Punch("Fighter_6");
		Assert.Equal(0, terroristsFightControl.terrorists_Counts);
		Punch("Fighter_6");
		Punch("Fighter_6");
		Assert.Equal(1, terroristsFightControl.terrorists_Counts);
		Assert.Equal(200, PlayerPrefs.GetInt("Terrorist_Money"));
		Assert.Equal("sam_death", Clip(fighter.gameObject));
		Run("wait 5.1");
		Assert.False(fighter);
	}

	[Fact]
	public void TerroristChasesAndPunchesThePlayerInItsTrigger()
	{
		Level(1);
		GameObject terrorist = GameObject.Find("Terrorist_1");
		// Putting the player 2 units back on both x and z puts it about 2.83 units away, so
		// closing in by more than 0.5 units in 0.5 s shows the chase.
		player.transform.position = terrorist.transform.position - new Vector3(2f, 0f, 2f);
		player.transform.rotation = Quaternion.identity;
		float start = Vector3.Distance(terrorist.transform.position, player.transform.position);
		Run("enter MainPlayer Terrorist_1/Trigger", "wait 0.5");
		Assert.Equal("sam_run", Clip(terrorist));
		Assert.True(Vector3.Distance(terrorist.transform.position, player.transform.position) < start - 0.5f);
		Run("wait 2");
		Assert.Equal("sam_punch", Clip(terrorist));
		Assert.Equal(0.8f, terrorist.GetComponent<Animation>()["sam_punch"].speed);
		Run("exit MainPlayer Terrorist_1/Trigger");
		Assert.Equal("sam_idle", Clip(terrorist));
	}

	[Fact]
	public void TerroristHandHitsThePlayerForFive()
	{
		Level(1);
		// Entering, leaving and entering again lands two hits of 5, taking the player from 100 to
		// 90.
		Run("enter MainPlayer Terrorist_0/Hand", "exit MainPlayer Terrorist_0/Hand", "enter MainPlayer Terrorist_0/Hand");
		Assert.Equal(90f, player.GetComponent<PlayerController>().health);
	}

	[Fact]
	public void FighterShootsThePlayerInRangeEveryTwoAndAHalfSeconds()
	{
		Level(9);
		PlayerController pc = player.GetComponent<PlayerController>();
		// Bullet counts near 0.02 s, 2.42 s and 2.62 s after entry bound the firing interval at
		// 2.5 s. A hit takes 12, from 100 to 88, and removes that bullet. After leaving the range,
		// 3 s pass with no new shot.
		Run("enter MainPlayer Fighter_6/Range", "wait 0.02");
		Assert.Equal(1, Count("EnemyBullet(Clone)"));
		Run("wait 2.4");
		Assert.Equal(1, Count("EnemyBullet(Clone)"));
		Run("wait 0.2");
		Assert.Equal(2, Count("EnemyBullet(Clone)"));
		Run("hit EnemyBullet(Clone) MainPlayer", "wait 0.02");
		Assert.Equal(88f, pc.health);
		Assert.Equal(1, Count("EnemyBullet(Clone)"));
		Run("exit MainPlayer Fighter_6/Range", "wait 3");
		Assert.Equal(1, Count("EnemyBullet(Clone)"));
	}

	[Fact]
	public void DamageFlashesBloodAndBelowZeroOpensTheLowHealthCanvas()
	{
		Level(1);
		PlayerController pc = player.GetComponent<PlayerController>();
		// 100 damage leaves exactly 0 and the game runs on; only the next point, taking health
		// below zero, pauses it and opens the low-health canvas.
		pc.PlayerTakeDamage(100f);
		Assert.Equal(0f, pc.health);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(pc.BLOOD_effectImg.enabled);
		Assert.Equal("sam_reaction", Clip(player));
		Assert.True(Playing("ManHit_0") || Playing("ManHit_1") || Playing("ManHit_2"));
		Run("wait 0.75");
		Assert.False(pc.BLOOD_effectImg.enabled);
		pc.PlayerTakeDamage(1f);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(pc.HealthLowCanvas.enabled);
		Assert.False(pc.joystick.activeSelf);
		Assert.False(Playing("PlayAreaSound_1"));
		// Refusing the offer plays the death clip, and the lost canvas appears between 1.9 s and
		// 2.1 s later, with the game still paused.
		Run("tap PlayerController.healthCanvas_NoBT", "wait 1.9");
		Assert.Equal("sam_death", Clip(player));
		Assert.False(pc.HealthLowCanvas.enabled);
		Assert.False(pc.levelLOSTCanvas.enabled);
		Run("wait 0.2");
		Assert.True(pc.levelLOSTCanvas.enabled);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal("00:12", pc.Time_LostTXT.text);
	}

	[Fact]
	public void LowHealthVideoChecksTheConnectionOffline()
	{
		Level(1);
		PlayerController pc = player.GetComponent<PlayerController>();
		// 101 damage goes below zero at once and opens the low-health canvas without a separate
		// hit.
		pc.PlayerTakeDamage(101f);
		Run("tap PlayerController.HealthVanvasVideoBT");
		Assert.False(pc.freeCoin.GetComponent<Button>().interactable);
		// The video button first checks the connection. GameTest routes HTTP through a proxy on a
		// port where nothing listens, so the check fails, and the loop waits up to 300 steps of
		// 0.02 s, 6 s in all, for the alert.
		for (int i = 0; i < 300 && !pc.NoInternetAlert.enabled; i++)
			Run("wait 0.02");
		Assert.True(pc.NoInternetAlert.enabled);
		Assert.False(pc.levelLOSTCanvas.enabled);
		Assert.DoesNotContain("ShowRewardAds", Ads.Asked);
		Run("tap PlayerController.video_freeCoin_close");
		Assert.False(pc.NoInternetAlert.enabled);
	}

	[Fact]
	public void CitizensWalkTheirPathBackAndForth()
	{
		Level(1);
		CharacterWalking walker = Get<CharacterWalking>("Citizen_Man");
		// back starts at 9, above any index the path reaches, so the first Min replaces it.
		int furthest = 0, back = 9;
		// Each loop runs at most 600 steps of 0.1 s, 60 s per direction. rs is 0 on the way out
		// and 1 on the way back.
		for (int i = 0; i < 600 && walker.rs == 0; i++)
		{
			Run("wait 0.1");
			furthest = System.Math.Max(furthest, walker.curentObj);
		}
		for (int i = 0; i < 600 && walker.rs == 1; i++)
		{
			// back is read before each wait, so the index in place when rs turns back to 0 is not
			// counted; furthest is read after each wait, so the turning index is counted.
			back = System.Math.Min(back, walker.curentObj);
			Run("wait 0.1");
		}
		Assert.Equal(4, furthest);
		Assert.Equal(1, back);
		Assert.Equal(0, walker.rs);
	}

	[Fact]
	public void CitizenStopsNearThePlayerAndDiesUnderTheCar()
	{
		Level(1);
		GameObject citizen = GameObject.Find("Citizen_Man");
		Run("enter MainPlayer Citizen_Man");
		Assert.False(citizen.GetComponent<CharacterWalking>().enabled);
		Assert.Equal("idle", Clip(citizen));
		Vector3 toward = player.transform.position - citizen.transform.position;
		// A dot product over 0.999 means the citizen faces the player almost exactly.
		Assert.True(Vector3.Dot(citizen.transform.forward, toward.normalized) > 0.999f);
		Run("exit MainPlayer Citizen_Man");
		Assert.True(citizen.GetComponent<CharacterWalking>().enabled);
		// Without carInP_prefs set, a car hit leaves the citizen unharmed; with it set to 1, the
		// same hit kills it and turns off its CharacterController.
		Run("hit AI_Car_1 Citizen_Man");
		Assert.Equal("idle", Clip(citizen));
		PlayerPrefs.SetInt("carInP_prefs", 1);
		Run("hit AI_Car_1 Citizen_Man");
		Assert.Equal("death", Clip(citizen));
		Assert.False(citizen.GetComponent<CharacterController>().enabled);
	}

	[Fact]
	public void CitizenDiesAtZeroForTwoHundred()
	{
		Level(1);
		CityzenDeath citizen = Get<CityzenDeath>("Citizen_Woman");
		int money = PlayerPrefs.GetInt("Total_Money");
		// 99 damage only plays the reaction; the last point reaches exactly 0, and a citizen dies
		// at zero, unlike the enemies above. It pays 200 and is removed within 10.1 s.
		citizen.CityzensDamage(99f);
		Assert.Equal(money, PlayerPrefs.GetInt("Total_Money"));
		Assert.Equal("reaction", Clip(citizen.gameObject));
		citizen.CityzensDamage(1f);
		Assert.Equal(0f, citizen.Health);
		Assert.Equal(money + 200, PlayerPrefs.GetInt("Total_Money"));
		Assert.Equal("death", Clip(citizen.gameObject));
		Run("wait 10.1");
		Assert.False(citizen);
	}
}
