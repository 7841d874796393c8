/*
 * Builds the city play area in a fixed order. First it fills the static prefab fields and flash
 * materials; then it builds the HUD and the modal canvases; then the player with its bone chain,
 * cameras and guns, fourteen enemy slots, citizens, traffic, the player car, tank, helicopter,
 * diamond groups and minimap objects. Last comes All_scripts, whose gameHandle, Timer and
 * PlayAreaControllers receive references to those objects. Fighter and Tank read the static prefab
 * fields, so they only work after the prefab block at the top of Playarea has run. Many script
 * fields share one object: a single ShellPoint serves six shell positions and a single MuzzlePoint
 * serves eight smoke points.
 */
using System;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

/// <summary>
/// The builder of the city play area, "Playarea": every script of the level on the object where
/// the code expects it, with the fields it reads set. Where a field stands for a thing the code
/// also reaches another way, it is the same object.
/// </summary>
public static class PlayareaScene
{
	/// <summary>
	/// The order of this list fixes the indices of the guns array, the FireBullet gun fields, and
	/// the gun icons, where icon 0 is the hands and the icons are offset by one.
	/// </summary>
	static readonly string[] handGuns = { "Pistol", "Shotgun", "AK47", "MachineGun", "RPG", "NewGun1", "NewGun2", "NewGun3" };
	static readonly string[] wheelNames = { "FrontLeftWheel", "FrontRightWheel", "RearLeftWheel", "RearRightWheel" };
	/// <summary>
	/// The offsets pair with wheelNames by index: the front wheels sit at z +1.3 and the left
	/// wheels at x -0.8.
	/// </summary>
	static readonly Vector3[] wheelOffsets = { new Vector3(-0.8f, 0f, 1.3f), new Vector3(0.8f, 0f, 1.3f), new Vector3(-0.8f, 0f, -1.3f), new Vector3(0.8f, 0f, -1.3f) };

	/// <summary>
	/// These fields are set anew each time Playarea runs and are read by the helper builders
	/// further down.
	/// </summary>
	static GameObject playerBullet, rocket, enemyBullet, laserBullet, muzzleFlash, machineGunFlash, smoke, shell, fireParticle;
	static Material[] flashMaterials;

	public static void Playarea()
	{
		// Each projectile prefab gets a Rigidbody, a SphereCollider and its own destroy script;
		// LaserBullet shares DestroyBullet with PlayerBullet.
		playerBullet = Build.Prefab("PlayerBullet", typeof(Rigidbody), typeof(SphereCollider), typeof(DestroyBullet));
		rocket = Build.Prefab("Rocket", typeof(Rigidbody), typeof(SphereCollider), typeof(RPGbulletDestroy));
		enemyBullet = Build.Prefab("EnemyBullet", typeof(Rigidbody), typeof(SphereCollider), typeof(Destroy_terrorist_Bullet));
		laserBullet = Build.Prefab("LaserBullet", typeof(Rigidbody), typeof(SphereCollider), typeof(DestroyBullet));
		muzzleFlash = Build.Prefab("MuzzleFlash", typeof(Renderer));
		machineGunFlash = Build.Prefab("MachineGunFlash", typeof(Renderer));
		smoke = Build.Prefab("Smoke");
		shell = Build.Prefab("Shell");
		fireParticle = Build.Prefab("FireParticle");
		// Three materials named Flash1 to Flash3 are shared by the player's FireBullet and every
		// fighter's shooter.
		flashMaterials = Build.Many(3, i => new Material { name = "Flash" + (i + 1) });

		// Screen UI.
		Canvas hud = Build.Canvas("PlayareaCanvas", true);
		// Of the canvases built here, only PlayareaCanvas starts enabled.
		Canvas rcc = Build.Canvas("RccCanvas", false);
		Canvas mission = Build.Canvas("MissionCanvas", false);
		Canvas completed = Build.Canvas("LevelCompletedCanvas", false);
		Canvas timesUp = Build.Canvas("TimesUpCanvas", false);
		Canvas healthLow = Build.Canvas("HealthLowCanvas", false);
		Canvas lost = Build.Canvas("LevelLostCanvas", false);
		Canvas noInternet = Build.Canvas("NoInternetAlert", false);
		Canvas pause = Build.Canvas("PauseCanvas", false);
		Canvas heli = Build.Canvas("HeliCanvas", false);
		Canvas scope = Build.Canvas("ScopeCanvas", false);

		Text level = Build.Text("Level", hud);
		Text money = Build.Text("Money", hud);
		Text jobPrice = Build.Text("JobPrice", hud);
		Text timer = Build.Text("Timer", hud, false);
		Text bullets = Build.Text("Bullets", hud);
		Text carLevel = Build.Text("CarLevel", rcc);
		Text carMoney = Build.Text("CarMoney", rcc);
		Text carTimer = Build.Text("CarTimer", rcc, false);
		RawImage carIn = Build.ButtonImage("CarInBT", hud, false);
		RawImage carOut = Build.ButtonImage("CarOutBT", rcc, false);
		RawImage carJump = Build.ButtonImage("CarJumpBT", hud, false);
		RawImage heliIn = Build.ButtonImage("HeliInBT", hud, false);
		RawImage blood = Build.Raw("BloodEffect", hud, false);
		Image health = Build.Image("HealthBar", hud);
		// There are nine icons: index 0 is the hands and index i names handGuns[i - 1], for
		// example i = 1 gives "PistolIcon". Only the hands icon starts enabled.
		RawImage[] gunIcons = Build.Many(9, i => Build.Raw(i == 0 ? "HandsIcon" : handGuns[i - 1] + "Icon", hud, i == 0));
		RawImage gunLock = Build.Raw("GunLock", hud, false);
		RawImage reload = Build.ButtonImage("ReloadBT", hud, false);
		RawImage aimExit = Build.ButtonImage("AimExitBT", hud, false);
		// The five action buttons are built in the order Jump, Roll, Slip, Punch, Kick, and
		// FireBullet receives the array in that order.
		RawImage[] actions = Build.Many(5, i => Build.ButtonImage(new[] { "JumpBT", "RollBT", "SlipBT", "PunchBT", "KickBT" }[i], hud));
		GameObject fireButtons = Build.UI("FireButtons", hud.transform, false);
		RawImage tankFire = Build.ButtonImage("TankFireBT", rcc, false);
		RawImage tankCamera = Build.ButtonImage("TankCameraBT", rcc, false);
		RawImage tankScope = Build.Raw("TankScope", rcc, false);
		RawImage smallScope = Build.Raw("SmallScope", rcc, false);
		GameObject carArrow = Build.UI("CarArrow", rcc.transform, false);
		GameObject tankArrow = Build.UI("TankArrow", rcc.transform, false);
		GameObject missionInfo = Build.UI("MissionInfo", hud.transform);
		missionInfo.AddComponent<Animation>();
		GameObject missionCarInfo = Build.UI("MissionCarInfo", rcc.transform);
		missionCarInfo.AddComponent<Animation>();
		// The lists hold 25 HUD mission texts, 25 car mission texts and 30 briefings. Their names
		// are 1-based, and each starts disabled with "Mission n" as its text.
		Text[] playAreaMission = Build.Many(25, i => MissionText("Mission_" + (i + 1), missionInfo, i));
		Text[] playAreaCarMission = Build.Many(25, i => MissionText("Mission_" + (i + 1), missionCarInfo, i));
		Text[] briefings = Build.Many(30, i => MissionText("MissionText_" + (i + 1), mission.gameObject, i));
		GameObject joystick = Build.UI("Joystick", hud.transform);
		joystick.AddComponent<CNJoystick>();
		// The knob is a child of Joystick, which is the path Player.Stick uses to find it.
		Transform stick = Build.UI("Stick", joystick.transform).transform;
		Text reward = Build.Text("Reward", completed);
		Text timeTook = Build.Text("TimeTook", completed);
		Text timeLost = Build.Text("TimeLost", lost);
		Text lostJobPrice = Build.Text("JobPrice", lost);
		RawImage freeCoin = Build.ButtonImage("FreeCoinBT", healthLow);
		RawImage reticle = Build.Raw("Reticle", scope);

		// The player, its limbs, cameras and guns.
		GameObject player = Build.Obj("MainPlayer", null, "mainPlayer");
		player.AddComponent<Animation>();
		CharacterController controller = player.AddComponent<CharacterController>();
		// The hips sit 1 unit up, and Bones then raises each further bone 0.1 above its parent.
		Transform hips = Build.Obj("Bind_Hips", player.transform, new Vector3(0f, 1f, 0f)).transform;
		Limb(hips, "Bind_RightUpLeg/Bind_RightLeg/Bind_RightFoot");
		Limb(hips, "Bind_LeftUpLeg/Bind_LeftLeg/Bind_LeftFoot");
		// Bones returns the deepest bone, so both arm chains hang under Bind_Spine2.
		Transform spine = Bones(hips, "Bind_Spine/Bind_Spine1/Bind_Spine2");
		Limb(spine, "Bind_LeftShoulder/Bind_LeftArm/Bind_LeftForeArm/Bind_LeftHand");
		Limb(spine, "Bind_RightShoulder/Bind_RightArm/Bind_RightForeArm/Bind_RightHand");
		// The four cubes sit at the corners at ±0.35. For example, i = 1 gives (-0.35, 0, 0.35)
		// and i = 4 gives (0.35, 0, -0.35).
		for (int i = 1; i <= 4; i++)
			Build.Obj("Cube_" + i, player.transform, new Vector3(i % 2 == 0 ? 0.35f : -0.35f, 0f, i <= 2 ? 0.35f : -0.35f));
		GameObject pivot = Build.Obj("CameraPivot", player.transform, new Vector3(0f, 1.5f, 0f));
		GameObject mainCameraObj = Build.Obj("MainCamera", pivot.transform, "MainCamera");
		// The position is set after parenting, so it is relative to the camera pivot.
		mainCameraObj.transform.localPosition = new Vector3(0f, 0.59f, -2.397658f);
		Camera mainCamera = mainCameraObj.AddComponent<Camera>();
		mainCameraObj.AddComponent<cameraCollision>();
		pivot.AddComponent<rotateobject1>().maincamera = mainCamera;
		Camera aimCamera = Build.Obj("AimCamera", pivot.transform).AddComponent<Camera>();
		// The aim camera starts disabled; GunPoint and everything FireBullet fires from hang under
		// it.
		aimCamera.enabled = false;
		// All eight hand guns start inactive, at indices matching handGuns.
		GameObject[] guns = Build.Many(8, i => Build.Obj(handGuns[i], player.transform, "Untagged", false));
		GameObject arrow = Build.Obj("PlayerArrow", player.transform, "Untagged", false);
		arrow.transform.localPosition = new Vector3(0f, 2.2f, 0f);
		arrow.AddComponent<PlayerArrowLookAt>();

		// PlayerController gets its PAC reference further down, once PlayAreaControllers exists.
		PlayerController pc = player.AddComponent<PlayerController>();
		pc.CarIn = carIn;
		pc.carjumpImg = carJump;
		pc.joystick = joystick;
		pc.health = 100f;
		pc.healthbar = health;
		pc.HealthLowCanvas = healthLow;
		pc.levelLOSTCanvas = lost;
		pc.NoInternetAlert = noInternet;
		pc.freeCoin = freeCoin;
		pc.BLOOD_effectImg = blood;
		pc.Heli_INBT = heliIn;
		pc.Time_LostTXT = timeLost;

		GameObject gunPoint = Build.Obj("GunPoint", aimCamera.transform, new Vector3(0f, 0f, 0.6f));
		FireBullet fire = gunPoint.AddComponent<FireBullet>();
		fire.action_Button = actions;
		// Point makes a child 0.3 units forward of GunPoint.
		fire.part_pos = Point("ParticlePoint", gunPoint).transform;
		fire.Bullet = playerBullet;
		fire.rocketbull = rocket;
		fire.player = player;
		fire.pistol = guns[0];
		fire.shotgun = guns[1];
		fire.ak47 = guns[2];
		fire.machinegun = guns[3];
		fire.RPG = guns[4];
		fire.newgun1 = guns[5];
		fire.newgun2 = guns[6];
		fire.newgun3 = guns[7];
		fire.joy = joystick;
		fire.CameraPOS = aimCamera;
		fire.joy_BT = aimExit;
		fire.reloadIMaGE = reload;
		fire.firing_light = Point("FiringLight", gunPoint);
		// The firing light starts inactive.
		fire.firing_light.SetActive(false);
		fire.pistol_shell = shell;
		fire.shotgun_shell = shell;
		fire.ak47_shell = shell;
		fire.machinegun_shell = shell;
		// One ShellPoint object is assigned to four fields here and to two more below, and one
		// Shell prefab serves four guns.
		fire.pistol_shell_pos = fire.shotgun_shell_pos = fire.ak47_shell_pos = fire.machinegun_shell_pos = Point("ShellPoint", gunPoint);
		fire.newgun1_shell_pos = fire.newgun2_shell_pos = fire.pistol_shell_pos;
		fire.newgun3_bullet = laserBullet;
		fire.Terrorist_Mozzel = muzzleFlash;
		fire.machineGun_mozzel = machineGunFlash;
		fire.materials = flashMaterials;
		fire.Total_bullet = bullets;
		fire.somke_effect = smoke;
		// One MuzzlePoint is assigned to five smoke fields here and to three more on the next
		// line.
		fire.machin_somke = fire.Pistol_somke_point = fire.ak47_somke_point = fire.shotgun_somke_point = fire.rpg_smoke_point = Point("MuzzlePoint", gunPoint);
		fire.newGun1_somke_point = fire.newGun2_somke_point = fire.newGun3_somke_point = fire.Pistol_somke_point;
		fire.maincamera = mainCamera;
		fire.scopeDisable = scope;
		fire.RawIMGscope = reticle;
		fire.fireparticle = fireParticle;

		// Enemies: slots 6 and 7 are the fighters that level 9 counts, the rest terrorists.
		GameObject enemies = Build.Obj("All_terrories_Obj");
		// Slot numbers equal array indices, so slot 5 is Terrorist_5 and slot 6 is Fighter_6. All
		// fourteen slots start inactive.
		GameObject[] slots = Build.Many(14, i => i == 6 || i == 7 ? Fighter(i, enemies, player) : Terrorist(i, enemies));

		// Citizens walking a path.
		Transform citizenPath = Path("CitizenPath", new Vector3(30f, -0.031f, 0f), 8f);
		Citizen("Citizen_Man", "cityzens", citizenPath, new Vector3(30f, -0.031f, 2f));
		Citizen("Citizen_Woman", "cityzens_woman", citizenPath, new Vector3(38f, -0.031f, 2f));

		// Traffic, the level cars, the tank and the helicopter.
		Transform carPath1 = Path("CarPath_1", new Vector3(60f, 0f, 0f), 30f);
		Transform carPath2 = Path("CarPath_2", new Vector3(100f, 0f, 0f), 30f);
		// Only the first car path gets Resetpoints.
		carPath1.gameObject.AddComponent<Resetpoints>();
		// Car places each AI car 5 units to -x of its path origin, so AI_Car_1 starts at (60 - 5,
		// 0, 0) = (55, 0, 0).
		Car("AI_Car_1", typeof(Car1Acc), carPath1);
		Car("AI_Car_2", typeof(Car2Acc), carPath2);
		GameObject playerCar = PlayerDrivenCar(stick);
		// The tank's disabled Car1 follows carPath1, the same group the first AI car uses.
		GameObject tank = Tank(stick, carPath1, tankScope, smallScope);
		GameObject tankMesh = Build.Obj("TankMesh", null, "Untagged", false);
		GameObject helicopter = Build.Obj("HelicopterModel", null, "Untagged", false);
		Build.Obj("Cube_car1", helicopter.transform, new Vector3(0f, -3f, 1f));
		// The helicopter's trigger is a sphere of radius 4 tagged heli_tag, on a model that starts
		// inactive.
		Build.Sphere(Build.Obj("HeliTrigger", helicopter.transform, "heli_tag"), 4f);
		// The follow camera starts inactive and is handed to PlayAreaControllers as FollowCamera.
		GameObject follow = Build.Obj("FolowCamera", null, "Untagged", false);
		follow.AddComponent<Camera>();
		follow.AddComponent<FollowTargetCamera>();
		// The diamond groups hold 4, 7 and 5 diamonds, start inactive, and each feeds the
		// gameHandle field of its level.
		GameObject diamonds6 = Diamonds("Diamonds_6", 4, new Vector3(20f, -0.031f, 30f));
		GameObject diamonds10 = Diamonds("Diamonds_10", 7, new Vector3(20f, -0.031f, 40f));
		GameObject diamonds21 = Diamonds("Diamonds_21", 5, new Vector3(20f, -0.031f, 50f));
		// Sphere returns the collider, whose transform is the ramp object's, so this places the
		// ramp.
		Build.Sphere(Build.Obj("CarJumpRamp", null, "carjump"), 3f).transform.position = new Vector3(40f, -0.031f, 20f);
		GameObject gate = Build.Obj("Gate15");
		// The finish trigger is tagged CheckPoint and starts inactive, with a sphere of radius 3.
		GameObject finish = Build.Obj("FinishLevel15", null, "CheckPoint", false);
		finish.transform.position = new Vector3(45.92f, 0.76f, -40.49f);
		Build.Sphere(finish, 3f);
		Build.Sphere(Build.Obj("final_city", null, new Vector3(0f, -50f, 0f)), 1f);

		// The minimap example, its bot, and the distance printer.
		bl_MiniMap map = Build.Obj("MiniMap").AddComponent<bl_MiniMap>();
		GameObject example = Build.Obj("MiniMapExample");
		example.AddComponent<bl_MMExampleManager>().MiniMaps = new[] { map };
		example.AddComponent<bl_CreateItemExample>();
		GameObject bot = Build.Obj("MiniMapBot", null, new Vector3(10f, 0f, -10f));
		// The NavMeshAgent is added before bl_RandomBot, so it is already on the object when the
		// bot script is added.
		bot.AddComponent<NavMeshAgent>();
		bot.AddComponent<bl_RandomBot>();
		Build.Obj("DemoPlayer", null, new Vector3(0f, 0f, 5f)).AddComponent<demoplayer>().player = player;

		// The level's scripts.
		GameObject scripts = Build.Obj("All_scripts");
		gameHandle game = scripts.AddComponent<gameHandle>();
		game.MissionCanvas = mission;
		game.AllMissionText = briefings;
		game.LevelCompletedCanvas = completed;
		game.PlayerArrow = arrow;
		game.TimerTXT = timer;
		game.TimerCarTXT = carTimer;
		game.mainPlayerPOS = player;
		game.lvl_c_Txt = reward;
		// all_terrorists is the slot array, so its indices are the same slot numbers that place
		// the fighters at 6 and 7.
		game.all_terrorists = slots;
		game.lvl6_playercar = playerCar;
		game.lvl6_diamondObj = diamonds6;
		game.lvl10_diamondObj = diamonds10;
		game.lvl14_tankObj = tank;
		game.lvl14_tankmeshPOS = tankMesh;
		game.lvl15_gate = gate;
		game.lvl15_fnishLvl = finish;
		game.lvl21_diamondObj = diamonds21;
		game.lvl24_helicopter = helicopter;
		game.Time_tookTXT = timeTook;
		// This is the same Text that PlayerController received as Time_LostTXT.
		game.Time_LostTXT = timeLost;

		Timer countdown = scripts.AddComponent<Timer>();
		countdown.TimeTXT = timer;
		countdown.TimeCarTXT = carTimer;
		// Timer's lvlcompletedCanvas field receives the TimesUp canvas, not LevelCompletedCanvas.
		countdown.lvlcompletedCanvas = timesUp;

		PlayAreaControllers pac = scripts.AddComponent<PlayAreaControllers>();
		pac.MainPlayerOnj = player;
		pac.PlayareaCanvas = hud;
		pac.CarIn = carIn;
		pac.CarOut = carOut;
		pac.joystick = joystick;
		pac.carArrow = carArrow;
		pac.lvl15_tankArrow = tankArrow;
		pac.tankFire = tankFire;
		pac.tankCamera = tankCamera;
		pac.rollingspeed = 1.7f;
		pac.controller = controller;
		// JoyObject is the knob Transform, the same one Cardriving and TankRotate receive.
		pac.JoyObject = stick;
		pac.allgunsImg = gunIcons;
		pac.allGunsObj = guns;
		pac.GunsFires = fireButtons;
		pac.gunLock = gunLock;
		pac.jobprice_levelTxt = jobPrice;
		pac.jobprice_Lostcanvas = lostJobPrice;
		pac.pausecanvas = pause;
		pac.missionInfoObj = missionInfo;
		pac.missionCarInfoObj = missionCarInfo;
		pac.playAreaMission = playAreaMission;
		pac.playAreaCarMission = playAreaCarMission;
		pac.PlayareaLevel = level;
		pac.PlayareaCarLevel = carLevel;
		pac.playareaMOney = money;
		pac.rccCanvasMOney = carMoney;
		pac.HeliCanvas = heli;
		pac.FollowCamera = follow;
		pac.HeliTakeBT = heliIn;
		// This closes the link between PlayerController and PlayAreaControllers now that both
		// exist.
		pc.PAC = pac;

		// The tank's chase camera stands at the root, as it takes its own rotation for a world
		// heading, and finds "Tank" when it starts: it is in the scene on the levels whose set-up
		// turns the tank on, after All_scripts so that it starts after that set-up.
		int tankLevel = PlayerPrefs.GetInt("game103A_LEVEL");
		if (tankLevel == 15 || tankLevel == 18)
		{
			GameObject chase = Build.Obj("TankCamera");
			chase.AddComponent<Camera>();
			chase.AddComponent<carcamcsharp>().distance = 4f;
		}
	}

	/// <summary>
	/// The index is 0-based, so index 0 gives "Mission 1". Texts are created disabled under
	/// parent.transform.
	/// </summary>
	static Text MissionText(string name, GameObject parent, int index)
	{
		Text text = Build.Text(name, parent.transform, false);
		text.text = "Mission " + (index + 1);
		return text;
	}

	static GameObject Point(string name, GameObject parent)
	{
		return Build.Obj(name, parent.transform, new Vector3(0f, 0f, 0.3f));
	}

	/// <summary>
	/// Walks the slash path and nests each bone under the previous one, 0.1 up. For example,
	/// "A/B/C" puts A under parent, B under A and C under B, and returns C.
	/// </summary>
	static Transform Bones(Transform parent, string path)
	{
		foreach (string bone in path.Split('/'))
			parent = Build.Obj(bone, parent, new Vector3(0f, 0.1f, 0f)).transform;
		return parent;
	}

	/// <summary>
	/// A chain of bones below parent; the last, a limb, hits with a trigger.
	/// </summary>
	static void Limb(Transform parent, string path)
	{
		// Only the final bone gets the 0.15 sphere and PlayerHandController; the bones between get
		// neither.
		GameObject limb = Bones(parent, path).gameObject;
		Build.Sphere(limb, 0.15f);
		limb.AddComponent<PlayerHandController>();
	}

	static Canvas HealthBar(GameObject owner, out Image bar)
	{
		// The canvas is an enabled child of the enemy, and the out parameter hands back its bar
		// image so the caller can store it in the health script.
		Canvas canvas = Build.Canvas("HealthCanvas", true, owner.transform);
		bar = Build.Image("HealthBar", canvas);
		return canvas;
	}

	static GameObject Terrorist(int slot, GameObject parent)
	{
		GameObject enemy = Build.Obj("Terrorist_" + slot, parent.transform, "terrorists", false);
		enemy.AddComponent<Animation>();
		enemy.AddComponent<CharacterController>();
		terrorists_controller terrorist = enemy.AddComponent<terrorists_controller>();
		terrorist.policeHealth = 100f;
		// The out argument writes the bar straight into the controller's maleHealthBar field.
		terrorist.maleHealthcanvas = HealthBar(enemy, out terrorist.maleHealthBar);
		GameObject trigger = Build.Obj("Trigger", enemy.transform);
		Build.Sphere(trigger, 6f);
		PoliceShootTrigger chase = trigger.AddComponent<PoliceShootTrigger>();
		// Who cycles from 1 to 4 with the slot number; for example, slot 5 gives 5 % 4 + 1 = 2.
		chase.Who = slot % 4 + 1;
		chase.punchKicks = new[] { "sam_punch" };
		terrorist.trrigerCollider = trigger;
		GameObject hand = Build.Obj("Hand", enemy.transform, new Vector3(0.3f, 1.2f, 0.4f));
		Build.Sphere(hand, 0.2f);
		hand.AddComponent<terroristsHandfight>();
		return enemy;
	}

	static GameObject Fighter(int slot, GameObject parent, GameObject player)
	{
		GameObject enemy = Build.Obj("Fighter_" + slot, parent.transform, "terrorists_firing", false);
		enemy.AddComponent<Animation>();
		enemy.AddComponent<CharacterController>();
		terroristsFightControl fighter = enemy.AddComponent<terroristsFightControl>();
		fighter.mafiahealth = 100f;
		// Fighters keep their bar in scr1 and get a range sphere of radius 10 instead of the
		// terrorists' 6.
		fighter.mafiaHealthcanvas = HealthBar(enemy, out fighter.scr1);
		GameObject range = Build.Obj("Range", enemy.transform);
		Build.Sphere(range, 10f);
		fighter.triggers = range;
		shooting_terrorists shooter = range.AddComponent<shooting_terrorists>();
		shooter.player = player.transform;
		shooter.mafia = enemy;
		shooter.gun = Build.Obj("Gun", enemy.transform, new Vector3(0.3f, 1.3f, 0.3f));
		shooter.bullet = enemyBullet;
		shooter.bulletPOS = Point("Muzzle", shooter.gun).transform;
		shooter.materials = flashMaterials;
		shooter.Terrorist_Mozzel = muzzleFlash;
		shooter.somke_effect = smoke;
		// The muzzle-flash position is the same object the bullets leave from.
		shooter.mozzel_pos = shooter.bulletPOS.gameObject;
		return enemy;
	}

	static void Citizen(string name, string tag, Transform path, Vector3 position)
	{
		GameObject citizen = Build.Obj(name, null, tag);
		citizen.transform.position = position;
		citizen.AddComponent<Animation>();
		citizen.AddComponent<CharacterController>();
		CharacterWalking walking = citizen.AddComponent<CharacterWalking>();
		walking.pathGroup = path;
		walking.distance = 0.5f;
		// CityzenDeath is given the citizen object it sits on.
		citizen.AddComponent<CityzenDeath>().cityzenOBJ = citizen;
	}

	/// <summary>
	/// A waypoint group and four waypoints round it.
	/// </summary>
	static Transform Path(string name, Vector3 position, float side)
	{
		Transform group = Build.Obj(name, null, position).transform;
		// Corners are relative to the group and scale with side. For side 30 they give WP_1 to
		// WP_4 at (30, 0, 0), (30, 0, 30), (0, 0, 30) and (-7.5, 0, 15).
		Vector3[] corners = { new Vector3(side, 0f, 0f), new Vector3(side, 0f, side), new Vector3(0f, 0f, side), new Vector3(-side / 4f, 0f, side / 2f) };
		for (int i = 0; i < corners.Length; i++)
			Build.Obj("WP_" + (i + 1), group, corners[i]);
		return group;
	}

	static WheelCollider[] Wheels(GameObject car)
	{
		// Returns the colliders in the order front-left, front-right, rear-left, rear-right, which
		// Traffic relies on for indices 0 to 3. Each wheel also gets a separate mesh object at the
		// same offset, whose WheelAlignment points to that collider.
		return Build.Many(4, i =>
		{
			WheelCollider wheel = Build.Obj(wheelNames[i], car.transform, wheelOffsets[i]).AddComponent<WheelCollider>();
			Build.Obj(wheelNames[i] + "Mesh", car.transform, wheelOffsets[i]).AddComponent<WheelAlignment>().correspondingCollider = wheel;
			return wheel;
		});
	}

	/// <summary>
	/// A car the player can enter: body collider, Rigidbody, the RCC parts, bounceTriggers and the
	/// car1-tagged door trigger.
	/// </summary>
	static GameObject EnterableCar(string name, Vector3 position, bool active, out Rigidbody body)
	{
		// The car is tagged "Player", is placed in world space, and carries a body sphere of
		// radius 2.
		GameObject car = Build.Obj(name, null, "Player", active);
		car.transform.position = position;
		body = car.AddComponent<Rigidbody>();
		Build.Sphere(car, 2f);
		car.AddComponent<RCC_EnterExitCar>();
		car.AddComponent<RCC_CarControllerV3>();
		car.AddComponent<bounceTriggers>();
		GameObject door = Build.Obj("CarDoor", car.transform, "car1");
		// The car1-tagged door sits 1.8 units to the car's left, with a trigger sphere of radius
		// 1.5.
		door.transform.localPosition = new Vector3(-1.8f, 0f, 0f);
		Build.Sphere(door, 1.5f);
		return car;
	}

	static Car1 Traffic(GameObject car, Rigidbody body, Transform path, WheelCollider[] wheels)
	{
		Car1 ai = car.AddComponent<Car1>();
		ai.MyCarRB = body;
		ai.FrontLeftWheel = wheels[0];
		ai.FrontRightWheel = wheels[1];
		ai.RearLeftWheel = wheels[2];
		ai.RearRightWheel = wheels[3];
		ai.pathGroup = path;
		ai.centerofMass1 = new Vector3(0f, -0.5f, 0f);
		// The start pose is copied from the car's current transform, so the car must already be
		// positioned when this runs.
		ai.mycarPOs = car.transform.position;
		ai.mycarRtote = car.transform.rotation;
		return ai;
	}

	static void Car(string name, Type sensor, Transform path)
	{
		Rigidbody body;
		// The spawn point is the path origin moved 5 units to -x.
		GameObject car = EnterableCar(name, path.position - new Vector3(5f, 0f, 0f), true, out body);
		Traffic(car, body, path, Wheels(car));
		// The sensor sits 4 units ahead with a radius 2 sphere, and its script type is passed in
		// by the caller.
		GameObject ahead = Build.Obj("Sensor", car.transform, new Vector3(0f, 0f, 4f));
		Build.Sphere(ahead, 2f);
		ahead.AddComponent(sensor);
	}

	static GameObject PlayerDrivenCar(Transform stick)
	{
		Rigidbody body;
		// The player car starts inactive at (10, 0, 30), with reverse set to 1 and the joystick
		// knob as its stick.
		GameObject car = EnterableCar("PlayerDrivenCar", new Vector3(10f, 0f, 30f), false, out body);
		Cardriving driving = car.AddComponent<Cardriving>();
		driving.WheelColliderArray = Wheels(car);
		driving.rb = body;
		driving.reverse = 1;
		driving.stick = stick;
		car.AddComponent<PlayerCar>();
		return car;
	}

	static GameObject Tank(Transform stick, Transform path, RawImage tankScope, RawImage smallScope)
	{
		Rigidbody body;
		GameObject tank = EnterableCar("Tank", new Vector3(59.01f, 0.76f, 25f), false, out body);
		// The tank has a Car1 for the path, but it is disabled from the start.
		Traffic(tank, body, path, Wheels(tank)).enabled = false;
		tank.AddComponent<PlayerCar>();
		GameObject turret = Build.Obj("Turret", tank.transform, new Vector3(0f, 1.5f, 0f));
		GameObject barrel = Build.Obj("Barrel", turret.transform, new Vector3(0f, 0.3f, 1f));
		Camera gunCamera = Build.Obj("TankGunCamera", turret.transform).AddComponent<Camera>();
		Camera fireCamera = Build.Obj("FireModeCamera", barrel.transform).AddComponent<Camera>();

		TankRotate rotate = tank.AddComponent<TankRotate>();
		rotate.JoyObject = stick;
		rotate.TankFireObject = turret;
		rotate.FirePureObj = barrel;

		RunBullet shells = tank.AddComponent<RunBullet>();
		// RunBullet reads the rocket and playerBullet prefab fields, so Tank has to run after they
		// are filled at the top of Playarea.
		shells.Bullet = rocket;
		shells.Tan_Gun_Bullet = playerBullet;
		shells.Bullet_Pos = Build.Obj("ShellPos", barrel.transform, new Vector3(0f, 0f, 2.5f)).transform;
		shells.Tank_Gun_Bullet_Pos = Build.Obj("GunPos", turret.transform, new Vector3(0.5f, 0.2f, 1f)).transform;
		shells.Small_Scope_Image = smallScope;
		shells.Tank_Scope = tankScope;
		shells.Tank_Gun_Camera = gunCamera;
		shells.Fire_Mode_Camera = fireCamera;
		shells.TankFireObject = turret;
		shells.FirePureObj = barrel;
		return tank;
	}

	static GameObject Diamonds(string name, int count, Vector3 start)
	{
		GameObject group = Build.Obj(name, null, "Untagged", false);
		for (int i = 0; i < count; i++)
		{
			GameObject diamond = Build.Obj("Diamond_" + (i + 1), group.transform, "diamond");
			// The group stays at the origin and each diamond is placed in world space, 10 units
			// apart along x. For example, Diamonds_6 puts its 4 diamonds at x 20, 30, 40 and 50.
			diamond.transform.position = start + new Vector3(10f * i, 0f, 0f);
			Build.Sphere(diamond, 1f);
		}
		return group;
	}
}
