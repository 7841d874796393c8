/*
 * Runs the player's shooting: every frame it reads the selected weapon index and ammo counts from
 * PlayerPrefs to refresh the ammo text and reload icon, and moves the camera toward an aiming
 * pose, a death pose or a follow pose. A fire button calls bulletfire, which checks the weapon's
 * purchase flag and ammo, shows only that weapon model, sets the static CameraPosChange to enter
 * aiming mode, and starts a per-weapon coroutine that spawns projectiles, muzzle effects and
 * shells and lowers the stored ammo. FIRETIME works as a cooldown lock that BulletDelay releases,
 * bulletfireStop ends the automatic-fire loops, and joypossion returns to movement mode. Reloading
 * adds ammo and takes money from the Total_Money PlayerPrefs value.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class FireBullet : MonoBehaviour
{
	[Header("player Action Button")]
	public RawImage[] action_Button;

	/// <summary>
	/// Spawn point for the fire particle; pistol and shotgun shots create it and destroy it after
	/// two seconds.
	/// </summary>
	public Transform part_pos;
	public Transform ak47_p_POS;
	public Transform gan1_p_POS;
	/// <summary>
	/// Projectile prefab shared by every weapon except the rocket launcher and the third new gun;
	/// each shot spawns it at this object's transform and pushes it forward.
	/// </summary>
	public GameObject Bullet;
	public GameObject rocketbull;
	public GameObject player;
	public GameObject pistol;
	public GameObject shotgun;
	public GameObject ak47;
	public GameObject machinegun;
	public GameObject RPG;
	public GameObject newgun1;
	public GameObject newgun2;
	public GameObject newgun3;
	public GameObject joy;
	/// <summary>
	/// Aiming camera; Update enables it and eases it toward the aim pose while CameraPosChange is
	/// 1, and the death-camera branch moves it too.
	/// </summary>
	public Camera CameraPOS;
	public RawImage joy_BT;
	public RawImage reloadIMaGE;
	public GameObject firing_light;
	public GameObject pistol_shell, pistol_shell_pos;
	public GameObject shotgun_shell, shotgun_shell_pos;
	public GameObject ak47_shell, ak47_shell_pos;
	public GameObject machinegun_shell, machinegun_shell_pos;
	public GameObject newgun1_shell_pos;
	public GameObject newgun2_shell_pos;
	public GameObject newgun3_bullet;

	public GameObject Terrorist_Mozzel;
	public GameObject machineGun_mozzel;
	/// <summary>
	/// Pool of muzzle-flash materials; each flash picks one at random with an index from 0 up to
	/// Length minus 1, so with three materials the index is 0, 1 or 2.
	/// </summary>
	public Material[] materials;
	public Rect position;
	/// <summary>
	/// Fire lock: 0 lets bulletfire start a shot, 1 blocks it. bulletfire sets it to 1, and
	/// BulletDelay or pistol_ani_wait puts it back to 0 after a delay.
	/// </summary>
	public int FIRETIME;
	private bool fire_time_wait;
	public bool g;
	/// <summary>
	/// Result of the aiming raycast in Update; it is static, so every instance writes the same
	/// value and other classes can read it.
	/// </summary>
	public static RaycastHit hit;
	public Text Total_bullet;
	public GameObject somke_effect;
	public GameObject machin_somke;

	public GameObject Pistol_somke_point;
	public GameObject ak47_somke_point;
	public GameObject shotgun_somke_point;
	public GameObject rpg_smoke_point;

	/// <summary>
	/// Set to 1 on each machine gun shot and back to 0 three seconds after bulletfireStop; it is
	/// static, so other scripts can see it.
	/// </summary>
	public static int machine_rotateING = 0;
	public GameObject newGun1_somke_point;
	public GameObject newGun2_somke_point;
	public GameObject newGun3_somke_point;
	public Camera maincamera;

	/// <summary>
	/// Canvas holding the scope overlay; bulletfire enables it and joypossion disables it. Update
	/// also uses it as a truth test, which is false when the reference is unassigned or destroyed.
	/// </summary>
	public Canvas scopeDisable;
	public RawImage RawIMGscope;

	/// <summary>
	/// Z euler angle of the aiming camera, sampled again every frame in Update.
	/// </summary>
	private float Camera_UpDown;
	public int _Firewait;

	public GameObject fireparticle;

	/// <summary>
	/// Camera mode flag shared through a static field: 1 means aiming (set by bulletfire), 0 means
	/// movement (set by Start and joypossion).
	/// </summary>
	public static int CameraPosChange = 0;

	/// <summary>
	/// True while Update is in aiming mode and false in the follow-camera branch; joypossion also
	/// clears it at once.
	/// </summary>
	public static bool firetimetouch = false;
	public static bool cameraColliderING = false;

	private float CalvetroX = 1.5f;
	private float CalvetroY = 2.8f;

	// Use this for initialization
	void Start()
	{
		// Every weapon model starts hidden; bulletfire shows only the selected one when it fires.
		pistol.SetActive(false);
		shotgun.SetActive(false);
		ak47.SetActive(false);
		machinegun.SetActive(false);
		RPG.SetActive(false);
		newgun1.SetActive(false);
		newgun2.SetActive(false);
		newgun3.SetActive(false);
		// Picks the starting weapon index: 0 is the pistol, and 100 matches none of the indices 0
		// to 7, so until the pistol is bought bullet_check leaves the ammo text unchanged and
		// bulletfire fires nothing.
		if (PlayerPrefs.GetInt("PISTOL_PURCHASE") == 0)
		{
			PlayerPrefs.SetInt("gun", 100);
		}
		else
		{
			PlayerPrefs.SetInt("gun", 0);
		}

		// CameraPosChange is static and keeps its value across scene loads, so it is reset here to
		// start in movement mode.
		CameraPosChange = 0;
	}

	// Update is called once per frame
	void Update()
	{
		// Refreshes the ammo text and reload icon every frame, so it also reflects ammo spent by
		// the fire coroutines and added by reloadGun.
		bullet_check();

		Camera_UpDown = CameraPOS.transform.eulerAngles.z;

		// Aiming mode comes first; the death camera only takes over while CameraPosChange is not
		// 1.
		if (CameraPosChange == 1)
		{
			joy.SetActive(false);
			maincamera.enabled = false;
			CameraPOS.enabled = true;
			PlayerPrefs.SetInt("fireBt_disable", 1);
			Vector3 newCamPOS = new Vector3(0.849f, 0.222f, -0.329f);
			Quaternion newCamerarotation = Quaternion.Euler(10.49f, -27.508f, -0.001f);

			// Moves a fraction of deltaTime times the rate toward the target each frame, so it
			// eases in instead of snapping; at 60 frames per second, 1.5 times 1/60 covers about
			// 2.5 percent of the remaining distance per frame.
			CameraPOS.transform.localPosition = Vector3.Slerp(CameraPOS.transform.localPosition, newCamPOS, Time.deltaTime * 1.5f);
			CameraPOS.transform.localRotation = Quaternion.Slerp(CameraPOS.transform.localRotation, newCamerarotation, Time.deltaTime * 1f);

			joy_BT.enabled = true;
			firetimetouch = true;

			Vector3 forward = transform.TransformDirection(Vector3.forward);
			Debug.DrawRay(transform.position, forward * 200, Color.green);

			// Casts 200 units along this object's forward axis, the same transform the bullets
			// spawn from, so the crosshair color follows the shot direction.
			if (Physics.Raycast(transform.position, forward, out hit, 200))
			{
				// Red crosshair over objects tagged terrorists or cityzens, white over any other
				// hit; when nothing is hit within range the color stays as it was.
				if (hit.collider.gameObject.tag == "terrorists" || hit.collider.gameObject.tag == "cityzens")
				{
					if (scopeDisable)
					{
						RawIMGscope.GetComponent<RawImage>().color = Color.red;
					}
				}
				else
				{
					if (scopeDisable)
					{
						RawIMGscope.GetComponent<RawImage>().color = Color.white;
					}
				}
			}

			// Action buttons stay disabled for as long as aiming mode lasts; joypossion enables
			// them again.
			action_Button[0].GetComponent<Button>().interactable = false;
			action_Button[1].GetComponent<Button>().interactable = false;
			action_Button[2].GetComponent<Button>().interactable = false;
			action_Button[3].GetComponent<Button>().interactable = false;
			action_Button[4].GetComponent<Button>().interactable = false;
		}
		else if (PlayerController.deathCamera)
		{
			Vector3 newCamPOS = new Vector3(0, 2.24f, -1.37f);
			Quaternion newCamerarotation = Quaternion.Euler(71.315f, 0, 0);

			CameraPOS.transform.localPosition = Vector3.Slerp(CameraPOS.transform.localPosition, newCamPOS, Time.deltaTime * 1.5f);
			CameraPOS.transform.localRotation = Quaternion.Slerp(CameraPOS.transform.localRotation, newCamerarotation, Time.deltaTime * 1f);
		}
		else
		{
			Vector3 newCamPOS = new Vector3(0, 0.59f, -2.397658f);
			Quaternion newCamerarotation = Quaternion.Euler(11.874f, 0, 0);

			// Follow camera eases back faster than the aiming camera (rates 2.5 and 2 against 1.5
			// and 1) and is enabled again here.
			maincamera.transform.localPosition = Vector3.Slerp(maincamera.transform.localPosition, newCamPOS, Time.deltaTime * 2.5f);
			maincamera.transform.localRotation = Quaternion.Slerp(maincamera.transform.localRotation, newCamerarotation, Time.deltaTime * 2f);

			joy_BT.enabled = false;
			firetimetouch = false;

			maincamera.enabled = true;
		}
	}

	IEnumerator camerawait()
	{
		yield return new WaitForSeconds(3.1f);
		CameraPosChange = 0;
	}

	IEnumerator joystick()
	{
		joy.SetActive(true);
		yield return new WaitForSeconds(3f);
	}

	IEnumerator Wait_fireTime()
	{
		yield return new WaitForSeconds(1f);
		FIRETIME = 0;
	}

	IEnumerator Wait_scope()
	{
		yield return new WaitForSeconds(1.2f);
		scopeDisable.enabled = true;
	}

	public void Cam_Call()
	{
		if (fire_time_wait)
		{
		}
	}

	IEnumerator Cam_UPDOWN()
	{
		fire_time_wait = false;
		CameraPOS.transform.Rotate(Camera_UpDown - 0.8f, 0, 0);
		yield return new WaitForSeconds(0.1f);
		fire_time_wait = true;
		CameraPOS.transform.Rotate(Camera_UpDown + 0.8f, 0, 0);
	}

	public void ButtonSoundObj()
	{
	}

	/// <summary>
	/// Leaves aiming mode: shows the joystick, sets CameraPosChange to 0 so Update takes the
	/// follow-camera branch, hides the scope, plays the idle animation and enables the action
	/// buttons again.
	/// </summary>
	public void joypossion()
	{
		ButtonSoundObj();
		// Setting delayfire to 10 makes the next fire coroutine only wait and play the raise
		// animation without shooting, so the first fire press after moving raises the weapon and
		// later presses fire.
		PlayerPrefs.SetInt("delayfire", 10);
		joy.SetActive(true);
		CameraPosChange = 0;
		scopeDisable.enabled = false;
		player.GetComponent<Animation>().CrossFade("sam_idle");
		cameraColliderING = false;
		firetimetouch = false;
		action_Button[0].GetComponent<Button>().interactable = true;
		action_Button[1].GetComponent<Button>().interactable = true;
		action_Button[2].GetComponent<Button>().interactable = true;
		action_Button[3].GetComponent<Button>().interactable = true;
		action_Button[4].GetComponent<Button>().interactable = true;
	}

	/// <summary>
	/// Holds the fire lock for 1.5 seconds while a reload animation plays, so bulletfire cannot
	/// start a shot during it.
	/// </summary>
	IEnumerator pistol_ani_wait()
	{
		FIRETIME = 1;
		yield return new WaitForSeconds(1.5f);
		FIRETIME = 0;
	}

	public void empty_sound_M()
	{
		// Looks up the sound object by name on every call, so a scene object named ForSound with a
		// BGSound component is needed.
		GameObject sound = GameObject.Find("ForSound");
		BGSound bs = sound.GetComponent<BGSound>();
		bs.EmptyGunPlay();
	}

	/// <summary>
	/// Checks the weapon index against 0 to 7 and shows that weapon's ammo with a suffix: " /0"
	/// plus the reload icon when it is empty, " /1" otherwise. For example, gun 2 with AK47_AMO at
	/// 12 shows "12 /1" and hides the icon.
	/// </summary>
	public void bullet_check()
	{
		if (PlayerPrefs.GetInt("gun") == 0)
		{
			if (PlayerPrefs.GetInt("PISTOL_AMO") == 0)
			{
				reloadIMaGE.enabled = true;
				Total_bullet.text = "" + PlayerPrefs.GetInt("PISTOL_AMO") + " /0";
			}
			else
			{
				reloadIMaGE.enabled = false;
				Total_bullet.text = "" + PlayerPrefs.GetInt("PISTOL_AMO") + " /1";
			}
		}

		if (PlayerPrefs.GetInt("gun") == 1)
		{
			if (PlayerPrefs.GetInt("SHOTGUN_AMO") == 0)
			{
				reloadIMaGE.enabled = true;
				Total_bullet.text = "" + PlayerPrefs.GetInt("SHOTGUN_AMO") + " /0";
			}
			else
			{
				reloadIMaGE.enabled = false;
				Total_bullet.text = "" + PlayerPrefs.GetInt("SHOTGUN_AMO") + " /1";
			}
		}

		if (PlayerPrefs.GetInt("gun") == 2)
		{
			if (PlayerPrefs.GetInt("AK47_AMO") == 0)
			{
				reloadIMaGE.enabled = true;
				Total_bullet.text = "" + PlayerPrefs.GetInt("AK47_AMO") + " /0";
			}
			else
			{
				reloadIMaGE.enabled = false;
				Total_bullet.text = "" + PlayerPrefs.GetInt("AK47_AMO") + " /1";
			}
		}

		if (PlayerPrefs.GetInt("gun") == 3)
		{
			if (PlayerPrefs.GetInt("MACHINEGUN_AMO") == 0)
			{
				reloadIMaGE.enabled = true;
				Total_bullet.text = "" + PlayerPrefs.GetInt("MACHINEGUN_AMO") + " /0";
			}
			else
			{
				reloadIMaGE.enabled = false;
				Total_bullet.text = "" + PlayerPrefs.GetInt("MACHINEGUN_AMO") + " /1";
			}
		}

		if (PlayerPrefs.GetInt("gun") == 4)
		{
			if (PlayerPrefs.GetInt("RPG_AMO") == 0)
			{
				reloadIMaGE.enabled = true;
				Total_bullet.text = "" + PlayerPrefs.GetInt("RPG_AMO") + " /0";
			}
			else
			{
				reloadIMaGE.enabled = false;
				Total_bullet.text = "" + PlayerPrefs.GetInt("RPG_AMO") + " /1";
			}
		}


		if (PlayerPrefs.GetInt("gun") == 5)
		{
			if (PlayerPrefs.GetInt("NewGun1_AMO") == 0)
			{
				reloadIMaGE.enabled = true;
				Total_bullet.text = "" + PlayerPrefs.GetInt("NewGun1_AMO") + " /0";
			}
			else
			{
				reloadIMaGE.enabled = false;
				Total_bullet.text = "" + PlayerPrefs.GetInt("NewGun1_AMO") + " /1";
			}
		}

		if (PlayerPrefs.GetInt("gun") == 6)
		{
			if (PlayerPrefs.GetInt("NewGun2_AMO") == 0)
			{
				reloadIMaGE.enabled = true;
				Total_bullet.text = "" + PlayerPrefs.GetInt("NewGun2_AMO") + " /0";
			}
			else
			{
				reloadIMaGE.enabled = false;
				Total_bullet.text = "" + PlayerPrefs.GetInt("NewGun2_AMO") + " /1";
			}
		}

		if (PlayerPrefs.GetInt("gun") == 7)
		{
			if (PlayerPrefs.GetInt("NewGun3_AMO") == 0)
			{
				reloadIMaGE.enabled = true;
				Total_bullet.text = "" + PlayerPrefs.GetInt("NewGun3_AMO") + " /0";
			}
			else
			{
				reloadIMaGE.enabled = false;
				Total_bullet.text = "" + PlayerPrefs.GetInt("NewGun3_AMO") + " /1";
			}
		}
	}


	/// <summary>
	/// Adds a fixed clip to the selected weapon's stored ammo and takes its price from Total_Money.
	/// Amounts per index: 0 gives 9 for 100, 1 gives 6 for 100, 2 gives 30 for 200, 3 gives 100 for
	/// 300, 4 gives 3 for 350, 5 gives 80 for 350, 6 gives 6 for 350, 7 gives 3 for 350. For
	/// example, AK47_AMO 0 and Total_Money 500 become 30 and 300.
	/// </summary>
	public void reloadGun()
	{
		if (PlayerPrefs.GetInt("gun") == 0)
		{

			PlayerPrefs.SetInt("PISTOL_AMO", PlayerPrefs.GetInt("PISTOL_AMO") + 9);

			player.GetComponent<Animation>().CrossFade("pistol_reload");
			// Branches that play a reload animation also start the 1.5 second fire lock; the
			// shotgun, machine gun and RPG branches do not.
			StartCoroutine("pistol_ani_wait");

			GameObject sound = GameObject.Find("ForSound");
			BGSound bs = sound.GetComponent<BGSound>();
			bs.load_gunAniPlay();

			reloadIMaGE.enabled = false;
			PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") - 100);
		}
		else if (PlayerPrefs.GetInt("gun") == 1)
		{

			PlayerPrefs.SetInt("SHOTGUN_AMO", PlayerPrefs.GetInt("SHOTGUN_AMO") + 6);
			reloadIMaGE.enabled = false;
			PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") - 100);
		}
		else if (PlayerPrefs.GetInt("gun") == 2)
		{

			StartCoroutine("pistol_ani_wait");
			player.GetComponent<Animation>().CrossFade("ak47_reload");
			PlayerPrefs.SetInt("AK47_AMO", PlayerPrefs.GetInt("AK47_AMO") + 30);

			GameObject sound = GameObject.Find("ForSound");
			BGSound bs = sound.GetComponent<BGSound>();
			bs.load_gunAniPlay();

			reloadIMaGE.enabled = false;
			PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") - 200);
		}
		else if (PlayerPrefs.GetInt("gun") == 3)
		{

			PlayerPrefs.SetInt("MACHINEGUN_AMO", PlayerPrefs.GetInt("MACHINEGUN_AMO") + 100);

			reloadIMaGE.enabled = false;
			PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") - 300);
		}
		else if (PlayerPrefs.GetInt("gun") == 4)
		{

			PlayerPrefs.SetInt("RPG_AMO", PlayerPrefs.GetInt("RPG_AMO") + 3);

			reloadIMaGE.enabled = false;
			PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") - 350);
		}

		else if (PlayerPrefs.GetInt("gun") == 5)
		{

			PlayerPrefs.SetInt("NewGun1_AMO", PlayerPrefs.GetInt("NewGun1_AMO") + 80);

			player.GetComponent<Animation>().CrossFade("ak47_reload");
			StartCoroutine("pistol_ani_wait");
			GameObject sound = GameObject.Find("ForSound");
			BGSound bs = sound.GetComponent<BGSound>();
			bs.load_gunAniPlay();

			reloadIMaGE.enabled = false;
			PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") - 350);
		}

		else if (PlayerPrefs.GetInt("gun") == 6)
		{

			player.GetComponent<Animation>().CrossFade("ak47_reload");
			StartCoroutine("pistol_ani_wait");
			GameObject sound = GameObject.Find("ForSound");
			BGSound bs = sound.GetComponent<BGSound>();
			bs.load_gunAniPlay();
			PlayerPrefs.SetInt("NewGun2_AMO", PlayerPrefs.GetInt("NewGun2_AMO") + 6);
			reloadIMaGE.enabled = false;
			PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") - 350);
		}

		else if (PlayerPrefs.GetInt("gun") == 7)
		{

			PlayerPrefs.SetInt("NewGun3_AMO", PlayerPrefs.GetInt("NewGun3_AMO") + 3);

			player.GetComponent<Animation>().CrossFade("ak47_reload");
			StartCoroutine("pistol_ani_wait");
			GameObject sound = GameObject.Find("ForSound");
			BGSound bs = sound.GetComponent<BGSound>();
			bs.load_gunAniPlay();

			reloadIMaGE.enabled = false;
			PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") - 350);
		}
	}

	/// <summary>
	/// Called when fire is pressed. Aiming mode is switched on before any check, so the camera
	/// moves to the aim pose even when the gun is not owned or has no ammo.
	/// </summary>
	public void bulletfire()
	{
		scopeDisable.enabled = true;
		cameraColliderING = false;
		CameraPosChange = 1;

		// Each weapon fires only when the index matches, its purchase key holds that weapon's own
		// value (1 for the pistol, 2 for the shotgun and so on up to 8) and its ammo is above 0.
		if ((PlayerPrefs.GetInt("gun") == 0) && (PlayerPrefs.GetInt("PISTOL_PURCHASE") == 1) && (PlayerPrefs.GetInt("PISTOL_AMO") > 0))
		{
			joy.SetActive(false);
			// The FIRETIME check keeps repeated presses from stacking coroutines while the
			// previous shot's delay is still running.
			if (FIRETIME == 0)
			{
				CameraPosChange = 1;
				// BulletDelay's first step is a wait, so FIRETIME is set to 1 below before the
				// reset can run; here the lock lasts 1.2 seconds.
				StartCoroutine(BulletDelay(1.2f));
				StartCoroutine("BuletFire");

				pistol.SetActive(true);
				shotgun.SetActive(false);
				ak47.SetActive(false);
				machinegun.SetActive(false);
				RPG.SetActive(false);
				newgun1.SetActive(false);
				newgun2.SetActive(false);
				newgun3.SetActive(false);
				FIRETIME = 1;
			}
		}
		else if ((PlayerPrefs.GetInt("gun") == 1) && (PlayerPrefs.GetInt("SHOTGUN_PURCHASE") == 2) && (PlayerPrefs.GetInt("SHOTGUN_AMO") > 0))
		{
			joy.SetActive(false);
			if (FIRETIME == 0)
			{
				CameraPosChange = 1;
				StartCoroutine(BulletDelay(2.5f));
				// The shotgun coroutine waits 1.3 seconds before firing, and the lock lasts 2.5
				// seconds, so the shot lands inside the lock.
				StartCoroutine("shotgundelay");
				shotgun.SetActive(true);
				pistol.SetActive(false);
				ak47.SetActive(false);
				machinegun.SetActive(false);
				RPG.SetActive(false);
				newgun1.SetActive(false);
				newgun2.SetActive(false);
				newgun3.SetActive(false);
				player.GetComponent<Animation>().CrossFade("sam_shotgun");
				FIRETIME = 1;
			}
		}

		else if ((PlayerPrefs.GetInt("gun") == 2) && (PlayerPrefs.GetInt("AK47_PURCHASE") == 3) && (PlayerPrefs.GetInt("AK47_AMO") > 0))
		{
			joy.SetActive(false);
			if (FIRETIME == 0)
			{
				joy.SetActive(false);
				CameraPosChange = 1;
				StartCoroutine(BulletDelay(0.5f));

				ak47.SetActive(true);
				pistol.SetActive(false);
				shotgun.SetActive(false);
				machinegun.SetActive(false);
				RPG.SetActive(false);
				newgun1.SetActive(false);
				newgun2.SetActive(false);
				newgun3.SetActive(false);
				// Started by name so bulletfireStop can stop it by the same name; the loop keeps
				// firing every 0.1 seconds until then, while the 0.5 second lock only limits how
				// often a new loop can start.
				StartCoroutine("Ak47Fire");
				FIRETIME = 1;
			}
		}

		else if ((PlayerPrefs.GetInt("gun") == 3) && (PlayerPrefs.GetInt("machinegun_PURCHASE") == 4) && (PlayerPrefs.GetInt("MACHINEGUN_AMO") > 0))
		{
			joy.SetActive(false);
			if (FIRETIME == 0)
			{
				joy.SetActive(false);
				Debug.Log("machingun");
				CameraPosChange = 1;
				// With a 0.2 second lock the machine gun can be started again soon after a stop,
				// but its loop still fires at one shot per 0.1 seconds.
				StartCoroutine(BulletDelay(0.2f));

				ak47.SetActive(false);
				pistol.SetActive(false);
				shotgun.SetActive(false);
				machinegun.SetActive(true);
				RPG.SetActive(false);
				newgun1.SetActive(false);
				newgun2.SetActive(false);
				newgun3.SetActive(false);
				StartCoroutine("MGFire");
				FIRETIME = 1;
			}
		}

		else if ((PlayerPrefs.GetInt("gun") == 4) && (PlayerPrefs.GetInt("RPG_PURCHASE") == 5) && (PlayerPrefs.GetInt("RPG_AMO") > 0))
		{
			joy.SetActive(false);
			if (FIRETIME == 0)
			{
				CameraPosChange = 1;
				StartCoroutine(BulletDelay(2));

				StartCoroutine("LauncherFire");
				RPG.SetActive(true);
				pistol.SetActive(false);
				shotgun.SetActive(false);
				ak47.SetActive(false);
				machinegun.SetActive(false);
				newgun1.SetActive(false);
				newgun2.SetActive(false);
				newgun3.SetActive(false);
				player.GetComponent<Animation>().CrossFade("sam_RPG");
				FIRETIME = 1;
			}
		}

		else if ((PlayerPrefs.GetInt("gun") == 5) && (PlayerPrefs.GetInt("NewGun1_PURCHASE") == 6) && (PlayerPrefs.GetInt("NewGun1_AMO") > 0))
		{
			joy.SetActive(false);
			if (FIRETIME == 0)
			{
				Debug.Log(PlayerPrefs.GetInt("NewGun1_AMO"));

				joy.SetActive(false);
				CameraPosChange = 1;
				StartCoroutine(BulletDelay(0.5f));

				ak47.SetActive(false);
				pistol.SetActive(false);
				shotgun.SetActive(false);
				machinegun.SetActive(false);
				RPG.SetActive(false);
				newgun1.SetActive(true);
				newgun2.SetActive(false);
				newgun3.SetActive(false);
				StartCoroutine("NewGun_1_Fire");
				FIRETIME = 1;
			}
		}

		else if ((PlayerPrefs.GetInt("gun") == 6) && (PlayerPrefs.GetInt("NewGun2_PURCHASE") == 7) && (PlayerPrefs.GetInt("NewGun2_AMO") > 0))
		{
			joy.SetActive(false);
			if (FIRETIME == 0)
			{
				joy.SetActive(false);
				CameraPosChange = 1;
				StartCoroutine(BulletDelay(1.3f));

				ak47.SetActive(false);
				pistol.SetActive(false);
				shotgun.SetActive(false);
				machinegun.SetActive(false);
				RPG.SetActive(false);
				newgun1.SetActive(false);
				newgun2.SetActive(true);
				newgun3.SetActive(false);
				StartCoroutine("NewGun_2_Fire");
				FIRETIME = 1;
			}
		}

		else if ((PlayerPrefs.GetInt("gun") == 7) && (PlayerPrefs.GetInt("NewGun3_PURCHASE") == 8) && (PlayerPrefs.GetInt("NewGun3_AMO") > 0))
		{
			joy.SetActive(false);
			if (FIRETIME == 0)
			{
				joy.SetActive(false);
				CameraPosChange = 1;
				StartCoroutine(BulletDelay(0.5f));

				ak47.SetActive(false);
				pistol.SetActive(false);
				shotgun.SetActive(false);
				machinegun.SetActive(false);
				RPG.SetActive(false);
				newgun1.SetActive(false);
				newgun2.SetActive(false);
				newgun3.SetActive(true);
				StartCoroutine("NewGun_3_Fire");
				FIRETIME = 1;
			}
		}
	}

	/// <summary>
	/// Called when fire is released: stops the looping coroutines for the AK47, machine gun and new
	/// guns 1 to 3, starts the three-second reset of machine_rotateING and turns off the muzzle
	/// light. The single-shot coroutines are not stopped and finish on their own.
	/// </summary>
	public void bulletfireStop()
	{
		StopCoroutine("Ak47Fire");
		StopCoroutine("MGFire");
		StopCoroutine("NewGun_1_Fire");
		StopCoroutine("NewGun_2_Fire");
		StopCoroutine("NewGun_3_Fire");
		StartCoroutine("machinerotateWait");
		StopCoroutine("light_ON");
		firing_light.SetActive(false);
	}

	/// <summary>
	/// Pistol shot. Either consumes the delayfire flag and only raises the weapon after one second,
	/// or, after a one-frame yield, plays the sound, spawns the bullet, uses one round and creates
	/// flash, smoke, shell, light and particle effects.
	/// </summary>
	IEnumerator BuletFire()
	{
		if (PlayerPrefs.GetInt("delayfire") == 10)
		{
			PlayerPrefs.SetInt("delayfire", 0);
			yield return new WaitForSeconds(1f);
			player.GetComponent<Animation>().CrossFade("sam_pistol");
		}
		else
		{
			yield return new WaitForSeconds(0f);
			player.GetComponent<Animation>().CrossFade("sam_pistol");
			joy.SetActive(false);
			GameObject sound = GameObject.Find("ForSound");
			BGSound bs = sound.GetComponent<BGSound>();
			bs.PistolPlay();
			GameObject newBullet = (GameObject)Instantiate(Bullet, transform.position, transform.rotation);
			// AddForce in its default force mode adds only a small push over one physics step;
			// further bullet motion depends on the prefab.
			newBullet.GetComponent<Rigidbody>().AddForce(newBullet.transform.forward * 0.5f);
			PlayerPrefs.SetInt("PISTOL_AMO", PlayerPrefs.GetInt("PISTOL_AMO") - 1);
			Debug.Log(newBullet);
			GameObject newMuzzleFlash = (GameObject)Instantiate(Terrorist_Mozzel, Pistol_somke_point.transform.position, Pistol_somke_point.transform.rotation);
			// Random.Range with integer bounds excludes the upper bound, so the index always falls
			// inside the materials array when it has any entries.
			int materialId = Mathf.RoundToInt(Random.Range(0, materials.Length));
			newMuzzleFlash.GetComponent<Renderer>().material = materials[materialId];
			GameObject newMuzzleFlash1 = (GameObject)Instantiate(somke_effect, Pistol_somke_point.transform.position, Pistol_somke_point.transform.rotation);
			StartCoroutine("light_ONoff");
			GameObject newshell;
			newshell = (GameObject)Instantiate(pistol_shell, pistol_shell_pos.transform.position, pistol_shell_pos.transform.rotation);
			GameObject newParticle;
			newParticle = (GameObject)Instantiate(fireparticle, part_pos.transform.position, part_pos.transform.rotation);

			Destroy(newParticle, 2f);

		}
	}

	/// <summary>
	/// Half-second muzzle light used by the single-shot weapons.
	/// </summary>
	IEnumerator light_ONoff()
	{
		firing_light.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		firing_light.SetActive(false);
	}

	/// <summary>
	/// 0.1 second light, matching the 0.1 second loop interval of the automatic weapons, so each
	/// shot flashes once.
	/// </summary>
	IEnumerator light_ON()
	{
		firing_light.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		firing_light.SetActive(false);
	}

	/// <summary>
	/// Shotgun shot; after the 1.3 second wait it fires without checking ammo again, relying on the
	/// check bulletfire made before starting it.
	/// </summary>
	IEnumerator shotgundelay()
	{
		if (PlayerPrefs.GetInt("delayfire") == 10)
		{
			PlayerPrefs.SetInt("delayfire", 0);
			yield return new WaitForSeconds(1.1f);
			player.GetComponent<Animation>().CrossFade("sam_shotgun");
		}
		else
		{
			yield return new WaitForSeconds(1.3f);
			GameObject sound = GameObject.Find("ForSound");
			BGSound bs = sound.GetComponent<BGSound>();
			bs.shotgunSoundPlay();
			PlayerPrefs.SetInt("SHOTGUN_AMO", PlayerPrefs.GetInt("SHOTGUN_AMO") - 1);
			GameObject newBullet = (GameObject)Instantiate(Bullet, transform.position, transform.rotation);
			newBullet.GetComponent<Rigidbody>().AddForce(newBullet.transform.forward * 0.5f);
			GameObject newMuzzleFlash = (GameObject)Instantiate(Terrorist_Mozzel, shotgun_somke_point.transform.position, shotgun_somke_point.transform.rotation);
			int materialId = Mathf.RoundToInt(Random.Range(0, materials.Length));
			newMuzzleFlash.GetComponent<Renderer>().material = materials[materialId];
			GameObject newMuzzleFlash1 = (GameObject)Instantiate(somke_effect, shotgun_somke_point.transform.position, shotgun_somke_point.transform.rotation);

			GameObject newParticle;
			newParticle = (GameObject)Instantiate(fireparticle, part_pos.transform.position, part_pos.transform.rotation);

			GameObject newshell;
			newshell = (GameObject)Instantiate(shotgun_shell, shotgun_shell_pos.transform.position, shotgun_shell_pos.transform.rotation);
			StartCoroutine("light_ONoff");

			Destroy(newParticle, 2f);
		}
	}
	/// <summary>
	/// RPG shot; unlike the other non-raise paths it fires at once with no wait and spawns
	/// rocketbull with double the bullet push.
	/// </summary>
	IEnumerator LauncherFire()
	{
		if (PlayerPrefs.GetInt("delayfire") == 10)
		{
			PlayerPrefs.SetInt("delayfire", 0);
			yield return new WaitForSeconds(1.1f);
			player.GetComponent<Animation>().CrossFade("sam_RPG");
		}
		else
		{
			Cam_Call();
			GameObject sound = GameObject.Find("ForSound");
			BGSound bs = sound.GetComponent<BGSound>();
			bs.RPGPlay();

			GameObject newRocket = (GameObject)Instantiate(rocketbull, transform.position, transform.rotation);
			newRocket.GetComponent<Rigidbody>().AddForce(newRocket.transform.forward * 1f);

			GameObject newSmoke = (GameObject)Instantiate(somke_effect, rpg_smoke_point.transform.position, rpg_smoke_point.transform.rotation);
			PlayerPrefs.SetInt("RPG_AMO", PlayerPrefs.GetInt("RPG_AMO") - 1);
			StartCoroutine("light_ONoff");
		}
	}

	/// <summary>
	/// Automatic fire loop: while AK47_AMO is above 0 each pass spawns one bullet and its effects
	/// and uses one round, then waits 0.1 seconds. When ammo reaches 0 it keeps looping without
	/// firing until bulletfireStop stops it, so 30 rounds last about three seconds.
	/// </summary>
	IEnumerator Ak47Fire()
	{
		if (PlayerPrefs.GetInt("delayfire") == 10)
		{
			PlayerPrefs.SetInt("delayfire", 0);
			yield return new WaitForSeconds(1.1f);
			player.GetComponent<Animation>().CrossFade("sam_ak47");
		}
		else
		{

			while (true)
			{
				if (PlayerPrefs.GetInt("AK47_AMO") > 0)
				{
					Cam_Call();
					GameObject newMuzzleFlash1 = (GameObject)Instantiate(Terrorist_Mozzel, ak47_somke_point.transform.position, ak47_somke_point.transform.rotation);
					int materialId = Mathf.RoundToInt(Random.Range(0, materials.Length));
					newMuzzleFlash1.GetComponent<Renderer>().material = materials[materialId];
					GameObject sound = GameObject.Find("ForSound");
					BGSound bs = sound.GetComponent<BGSound>();
					bs.AK47Play();
					PlayerPrefs.SetInt("AK47_AMO", PlayerPrefs.GetInt("AK47_AMO") - 1);
					player.GetComponent<Animation>().CrossFade("sam_ak47");
					GameObject newBullet = (GameObject)Instantiate(Bullet, transform.position, transform.rotation);
					newBullet.GetComponent<Rigidbody>().AddForce(newBullet.transform.forward * 0.5f);

					GameObject newMuzzleFlash = (GameObject)Instantiate(somke_effect, ak47_somke_point.transform.position, ak47_somke_point.transform.rotation);

					GameObject newshell;
					newshell = (GameObject)Instantiate(ak47_shell, ak47_shell_pos.transform.position, ak47_shell_pos.transform.rotation);
					StartCoroutine("light_ON");
				}
				yield return new WaitForSeconds(0.1f);
			}
		}
	}

	/// <summary>
	/// Same loop as Ak47Fire for new gun 1, with its own smoke point and shell position, the AK47
	/// sound and the AK47 shell prefab.
	/// </summary>
	IEnumerator NewGun_1_Fire()
	{
		if (PlayerPrefs.GetInt("delayfire") == 10)
		{
			PlayerPrefs.SetInt("delayfire", 0);
			yield return new WaitForSeconds(1.1f);
			player.GetComponent<Animation>().CrossFade("newGun1");
		}
		else
		{

			while (true)
			{
				if (PlayerPrefs.GetInt("NewGun1_AMO") > 0)
				{
					GameObject newMuzzleFlash1 = (GameObject)Instantiate(Terrorist_Mozzel, newGun1_somke_point.transform.position, newGun1_somke_point.transform.rotation);
					int materialId = Mathf.RoundToInt(Random.Range(0, materials.Length));
					newMuzzleFlash1.GetComponent<Renderer>().material = materials[materialId];
					GameObject sound = GameObject.Find("ForSound");
					BGSound bs = sound.GetComponent<BGSound>();
					bs.AK47Play();
					player.GetComponent<Animation>().CrossFade("newGun1");
					GameObject newBullet = (GameObject)Instantiate(Bullet, transform.position, transform.rotation);
					newBullet.GetComponent<Rigidbody>().AddForce(newBullet.transform.forward * 0.5f);

					GameObject newMuzzleFlash = (GameObject)Instantiate(somke_effect, newGun1_somke_point.transform.position, newGun1_somke_point.transform.rotation);
					PlayerPrefs.SetInt("NewGun1_AMO", PlayerPrefs.GetInt("NewGun1_AMO") - 1);

					GameObject newshell;
					newshell = (GameObject)Instantiate(ak47_shell, newgun1_shell_pos.transform.position, newgun1_shell_pos.transform.rotation);
					StartCoroutine("light_ON");
				}
				yield return new WaitForSeconds(0.1f);
			}
		}
	}

	/// <summary>
	/// Single shot for new gun 2: checks its ammo once, fires one bullet and uses one round; fire
	/// has to be pressed again after the 1.3 second lock.
	/// </summary>
	IEnumerator NewGun_2_Fire()
	{
		if (PlayerPrefs.GetInt("delayfire") == 10)
		{
			PlayerPrefs.SetInt("delayfire", 0);
			yield return new WaitForSeconds(1.1f);
			player.GetComponent<Animation>().CrossFade("newGun2");
		}
		else
		{
			if (PlayerPrefs.GetInt("NewGun2_AMO") > 0)
			{
				GameObject newMuzzleFlash1 = (GameObject)Instantiate(Terrorist_Mozzel, newGun2_somke_point.transform.position, newGun2_somke_point.transform.rotation);
				int materialId = Mathf.RoundToInt(Random.Range(0, materials.Length));
				newMuzzleFlash1.GetComponent<Renderer>().material = materials[materialId];
				GameObject sound = GameObject.Find("ForSound");
				BGSound bs = sound.GetComponent<BGSound>();
				bs.AK47Play();
				player.GetComponent<Animation>().CrossFade("newGun2");
				GameObject newBullet = (GameObject)Instantiate(Bullet, transform.position, transform.rotation);
				newBullet.GetComponent<Rigidbody>().AddForce(newBullet.transform.forward * 0.5f);

				GameObject newMuzzleFlash = (GameObject)Instantiate(somke_effect, newGun2_somke_point.transform.position, newGun2_somke_point.transform.rotation);
				PlayerPrefs.SetInt("NewGun2_AMO", PlayerPrefs.GetInt("NewGun2_AMO") - 1);

				GameObject newshell;
				newshell = (GameObject)Instantiate(ak47_shell, newgun2_shell_pos.transform.position, newgun2_shell_pos.transform.rotation);
				StartCoroutine("light_ONoff");
			}
		}
	}

	/// <summary>
	/// Single shot for new gun 3 with its own projectile prefab and sound, a push of 1 instead of
	/// 0.5, and no shell casing.
	/// </summary>
	IEnumerator NewGun_3_Fire()
	{
		if (PlayerPrefs.GetInt("delayfire") == 10)
		{
			PlayerPrefs.SetInt("delayfire", 0);
			yield return new WaitForSeconds(1.1f);
			player.GetComponent<Animation>().CrossFade("newGun3");
		}
		else
		{
			if (PlayerPrefs.GetInt("NewGun3_AMO") > 0)
			{
				GameObject newMuzzleFlash1 = (GameObject)Instantiate(Terrorist_Mozzel, newGun3_somke_point.transform.position, newGun3_somke_point.transform.rotation);
				int materialId = Mathf.RoundToInt(Random.Range(0, materials.Length));
				newMuzzleFlash1.GetComponent<Renderer>().material = materials[materialId];
				GameObject sound = GameObject.Find("ForSound");
				BGSound bs = sound.GetComponent<BGSound>();
				bs.leaserGunPlay();
				player.GetComponent<Animation>().CrossFade("newGun3");
				GameObject newBullet = (GameObject)Instantiate(newgun3_bullet, transform.position, transform.rotation);
				newBullet.GetComponent<Rigidbody>().AddForce(newBullet.transform.forward * 1f);

				GameObject newMuzzleFlash = (GameObject)Instantiate(somke_effect, newGun3_somke_point.transform.position, newGun3_somke_point.transform.rotation);
				PlayerPrefs.SetInt("NewGun3_AMO", PlayerPrefs.GetInt("NewGun3_AMO") - 1);
				StartCoroutine("light_ONoff");

			}
		}
	}

	/// <summary>
	/// Machine gun loop at 0.1 second intervals; it sets machine_rotateING to 1 on every shot and
	/// uses Animation.Play, which restarts the clip at once instead of blending.
	/// </summary>
	IEnumerator MGFire()
	{
		if (PlayerPrefs.GetInt("delayfire") == 10)
		{
			PlayerPrefs.SetInt("delayfire", 0);
			yield return new WaitForSeconds(1.1f);
			player.GetComponent<Animation>().CrossFade("sam_machinegun");
		}
		else
		{
			while (true)
			{
				if (PlayerPrefs.GetInt("MACHINEGUN_AMO") > 0)
				{
					Cam_Call();
					GameObject newMuzzleFlash1 = (GameObject)Instantiate(machineGun_mozzel, machin_somke.transform.position, machin_somke.transform.rotation);
					GameObject newMuzzleFlash = (GameObject)Instantiate(somke_effect, machin_somke.transform.position, machin_somke.transform.rotation);
					player.GetComponent<Animation>().Play("sam_machinegun");
					GameObject sound = GameObject.Find("ForSound");
					BGSound bs = sound.GetComponent<BGSound>();
					bs.AK47Play();
					machine_rotateING = 1;
					GameObject newBullet = (GameObject)Instantiate(Bullet, transform.position, transform.rotation);
					newBullet.GetComponent<Rigidbody>().AddForce(newBullet.transform.forward * 0.5f);


					GameObject newshell;
					newshell = (GameObject)Instantiate(machinegun_shell, machinegun_shell_pos.transform.position, machinegun_shell_pos.transform.rotation);
					PlayerPrefs.SetInt("MACHINEGUN_AMO", PlayerPrefs.GetInt("MACHINEGUN_AMO") - 1);
					StartCoroutine("light_ON");
				}
				yield return new WaitForSeconds(0.1f);
			}
		}
	}
	/// <summary>
	/// Keeps machine_rotateING at 1 for three seconds after fire is released before clearing it.
	/// </summary>
	IEnumerator machinerotateWait()
	{
		yield return new WaitForSeconds(3f);
		machine_rotateING = 0;
	}
	IEnumerator P_Wait()
	{
		FIRETIME = 1;
		yield return new WaitForSeconds(1.5f);
		FIRETIME = 0;
	}
	/// <summary>
	/// Releases the fire lock after the given number of seconds; bulletfire passes a different
	/// delay for each weapon.
	/// </summary>
	IEnumerator BulletDelay(float time)
	{
		yield return new WaitForSeconds(time);
		FIRETIME = 0;
	}
}
