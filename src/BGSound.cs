/*
 * Holds the game's sounds as AudioSource fields and plays or stops them on request. Awake keeps a
 * single instance alive across scene loads and destroys any later copy. Effect play methods run
 * only when the saved "gang_Sound" setting equals 1, and music methods only when "gang_Music"
 * equals 1. PlayerPrefs.GetInt returns 0 for a missing key, so nothing plays until a setting is
 * stored as 1. Stop methods ignore both settings. Other scripts here reach it by finding the
 * object named "ForSound".
 */
using UnityEngine;
using UnityEngine.UI;

public class BGSound : MonoBehaviour 
{
	/// <summary>
	/// Returns the instance stored by Awake; it stays null until some BGSound has run Awake.
	/// </summary>
	public static BGSound Instance
	{
		get
		{
			return instance;
		}
	}

	private static BGSound instance = null;

	void Awake()
	{
		// A later copy destroys its whole GameObject and returns early, so the first instance
		// stays the only one and the copy is never marked to persist.
		if (instance != null && instance != this)
		{
			Destroy (this.gameObject);
			return;
		}
		else
		{
			instance = this;
		}

		// Keeps the surviving instance, with all its AudioSources, alive when scenes change.
		DontDestroyOnLoad (this.gameObject);
	}

	public AudioSource BackGroundSound;
	/// <summary>
	/// Three background tracks; PlayareaPlay1 and Playarea1Stop index 0 to 2 directly, so the array
	/// needs at least three entries.
	/// </summary>
	public AudioSource[] PlayAreaSound;
	public AudioSource BTSound;

	/// <summary>
	/// ManHit and punch are pools that ManHitPlay and PunchPlay pick from at random.
	/// </summary>
	public AudioSource[] ManHit;
	public AudioSource[] punch;
	public AudioSource GirlHit;

	public AudioSource PistolSound;
	public AudioSource AK47Sound;
	public AudioSource RPGsound;
	public AudioSource machinegunSound;
	public AudioSource shotgunSound;

	public AudioSource weldone;
	public AudioSource policeCarsiner;
	public AudioSource kick;
	public AudioSource gunload;

	public AudioSource checkPoint_sound;
	public AudioSource FinishPOINTLvl_sound;
	public AudioSource car_hornSound;
	public AudioSource leaserShot_sound;
	public AudioSource gunloadAni_Sound;
	public AudioSource gunEmpty_sound;
	public AudioSource heli_engine;
	public AudioSource heli_bullet;
	public AudioSource heli_blast;
	public AudioSource caraccdentsound;
	public AudioSource tank_engine;
	public AudioSource tank_fire;
	public AudioSource BikeEngine;
	
	public AudioSource car_sound1;
	public AudioSource car_sound2;
	


	void Start ()
	{
	
	}
	
	void Update () 
	{

	}

	public void BTEffect()
	{
		// Every effect method uses this same gate: any stored value other than 1 means effects are
		// off.
		if (PlayerPrefs.GetInt ("gang_Sound") == 1) 
		{
			BTSound.Play ();
		}
	}

	public void ManHitPlay()
	{
		if (PlayerPrefs.GetInt ("gang_Sound") == 1) 
		{
			// Random.Range with int arguments excludes the upper bound, so with three clips the
			// index is 0, 1 or 2.
			int rand1 = UnityEngine.Random.Range(0, ManHit.Length);

			
			// A clip that is already playing is left alone rather than restarted, so a quick
			// repeat hit that picks it makes no new sound.
			if(!ManHit[rand1].isPlaying)
			{
				ManHit[rand1].Play();
			}

		}
	}

	public void ManHitStop()
	{
		// ManHitPlay may have started any of them.
		foreach (AudioSource hit in ManHit) {
			hit.Stop();
		}
	}

	public void carAccsidentPlay()
	{
		if (PlayerPrefs.GetInt ("gang_Sound") == 1) 
		{
			caraccdentsound.Play();
		}
	}

	public void carAccsidentstop()
	{
		// Stops run regardless of the sound setting, so they also silence a source started before
		// the setting changed.
		caraccdentsound.Stop();
	}

	public void car_hornSoundPlay()
	{
		if (PlayerPrefs.GetInt ("gang_Sound") == 1) 
		{
			car_hornSound.Play();
		}
	}

	public void car_hornSoundStop()
	{
		car_hornSound.Stop();
	}

	public void BikeEnginePlay()
	{
		if (PlayerPrefs.GetInt ("gang_Sound") == 1) 
		{
			BikeEngine.Play();
		}
	}

	public void BikeEngineStop()
	{
		BikeEngine.Stop();
	}
	
	public void Heli_ENGINE_Play()
	{
		if (PlayerPrefs.GetInt ("gang_Sound") == 1) 
		{
			heli_engine.Play();
		}
	}

	public void Heli_ENGINE_Stop()
	{
		heli_engine.Stop();
	}

	public void car1_ENGINE_Play()
	{
		if (PlayerPrefs.GetInt ("gang_Sound") == 1) 
		{
			car_sound1.Play();
		}
	}
	
	public void car1_ENGINE_Stop()
	{
		car_sound1.Stop();
	}

	public void car2_ENGINE_Play()
	{
		if (PlayerPrefs.GetInt ("gang_Sound") == 1) 
		{
			car_sound2.Play();
		}
	}
	
	public void car2_ENGINE_Stop()
	{
		car_sound2.Stop();
	}

	public void heli_bulletPlay()
	{
		if (PlayerPrefs.GetInt ("gang_Sound") == 1) 
		{
			heli_bullet.Play();
		}
	}
	
	public void heli_bulletStop()
	{
		heli_bullet.Stop();
	}

	public void heli_blastPlay()
	{
		if (PlayerPrefs.GetInt ("gang_Sound") == 1) 
		{
			heli_blast.Play();
		}
	}

	public void heli_blastStop()
	{
		heli_blast.Stop();
	}


	public void checkPoint_soundPlay()
	{
		if (PlayerPrefs.GetInt ("gang_Sound") == 1) {
			checkPoint_sound.Play();
		}
	}

	public void checkPoint_soundSTOP()
	{
		checkPoint_sound.Stop();
	}

	public void FinishPOINTLvl_soundPlay()
	{
		if (PlayerPrefs.GetInt ("gang_Sound") == 1) {
			FinishPOINTLvl_sound.Play();
		}
	}
	
	public void FinishPOINTLvl_soundStop()
	{
		FinishPOINTLvl_sound.Stop();
	}
	
	public void tank_enginePlay()
	{
		if (PlayerPrefs.GetInt ("gang_Sound") == 1) {
			tank_engine.Play();
		}
	}
	
	public void tank_engineStop()
	{
		tank_engine.Stop();
	}

	public void tank_firePlay()
	{
		if (PlayerPrefs.GetInt ("gang_Sound") == 1) {
			tank_fire.Play();
		}
	}
	
	public void tank_fireStop()
	{
		tank_fire.Stop();
	}

	public void leaserGunPlay()
	{
		if (PlayerPrefs.GetInt ("gang_Sound") == 1) {
			leaserShot_sound.Play();
		}
	}

	public void leaserGunStop()
	{
		leaserShot_sound.Stop();
	}

	public void load_gunAniPlay()
	{
		if (PlayerPrefs.GetInt ("gang_Sound") == 1) {
			gunloadAni_Sound.Play();
		}
	}

	public void load_gunAniStop()
	{
		gunloadAni_Sound.Stop();
	}

	public void EmptyGunPlay()
	{
		if (PlayerPrefs.GetInt ("gang_Sound") == 1) {
			gunEmpty_sound.Play();
		}
	}
	
	public void EmptyGunStop()
	{
		gunEmpty_sound.Stop();
	}
	
	public void GirlHitPlay()
	{
		if (PlayerPrefs.GetInt ("gang_Sound") == 1) 
		{
			GirlHit.Play ();
		}
	}

	public void GirlHitStop()
	{
		GirlHit.Stop ();
	}

	public void gunloadPlay()
	{
		if (PlayerPrefs.GetInt ("gang_Sound") == 1) 
		{
			gunload.Play ();
		}
	}
	
	public void gunloadStop()
	{
		gunload.Stop ();
	}
	
	public void policesirenPlay()
	{
		if (PlayerPrefs.GetInt ("gang_Sound") == 1) 
		{
			policeCarsiner.Play ();
		}
	}

	public void policesirenStop()
	{
		policeCarsiner.Stop ();
	}
	
	public void kickplay()
	{
		if (PlayerPrefs.GetInt ("gang_Sound") == 1) 
		{
			kick.Play ();
		}
	}
	
	public void kickstop()
	{
		kick.Stop ();
	}
	
	public void weldonePlay()
	{
		if (PlayerPrefs.GetInt ("gang_Sound") == 1) 
		{
			weldone.Play ();
		}
	}
	
	public void wldoneStop()
	{
		weldone.Stop ();
	}
	
	public void PunchPlay()
	{
		if (PlayerPrefs.GetInt ("gang_Sound") == 1) 
		{
			// Unlike ManHitPlay, the chosen clip plays even if it is already playing, which
			// restarts it from the beginning.
			int rand1 = UnityEngine.Random.Range(0, punch.Length);
			punch[rand1].Play();
		}
	}

	public void PunchStop()
	{
		// PunchPlay may have started any of them.
		foreach (AudioSource hit in punch) {
			hit.Stop ();
		}
	}

	public void StartBKPlay()
	{
		// Background music is gated by "gang_Music", separate from the effects setting.
		if (PlayerPrefs.GetInt ("gang_Music") == 1) 
		{
			BackGroundSound.Play ();
		}
	}
	
	public void StartBKStop()
	{
		BackGroundSound.Stop ();
	}
	//PlayAreaMusic
	public void PlayareaPlay1()
	{
		
		// All three tracks stop first, so only the track chosen below plays, even when music is
		// off and nothing new starts.
		PlayAreaSound [0].Stop ();
		PlayAreaSound [1].Stop ();
		PlayAreaSound [2].Stop ();

		// The level picks the track: the first list plays track 1 and the second plays track 0.
		// Every other level plays track 2; level 4, for example, plays track 2.
		int game_num = PlayerPrefs.GetInt ("game103A_LEVEL");
		
		if (PlayerPrefs.GetInt ("gang_Music") == 1) 
		{
			//01----03----05----09---11----13----15----18----22----25----28

			if(game_num == 1 || game_num == 3 || game_num == 5 || game_num == 9 || game_num == 11 || game_num == 13 || game_num == 15|| game_num == 18|| game_num == 22 || game_num == 25 ||game_num == 28  )
			{
				PlayAreaSound [1].Play ();
			}
			
			//06 ---  08 --- 12 ---16---20---23----26---29
			else if(game_num == 6 || game_num == 8 || game_num == 12 || game_num == 16 ||game_num == 20 ||game_num == 23 ||game_num == 26 ||game_num == 29)
			{
				// Level 12, for example, lands here and plays track 0.
				PlayAreaSound [0].Play ();
			}

			//07-10--14--17--21-24--27--30
			
			else if(game_num == 7 || game_num == 10 || game_num == 14 || game_num == 17 ||game_num == 21 ||game_num == 24 ||game_num == 27 ||game_num == 30)
			{
				PlayAreaSound [2].Play ();
			}

			else
			{
				PlayAreaSound [2].Play ();
			}
		}
	}

	/// <summary>
	/// Stops all three tracks without checking the music setting.
	/// </summary>
	public void Playarea1Stop()
	{
		PlayAreaSound [0].Stop ();
		PlayAreaSound [1].Stop ();
		PlayAreaSound [2].Stop ();
	}
	//end
	
	public void PistolPlay()
	{
		if (PlayerPrefs.GetInt ("gang_Sound") == 1) 
		{
			// Pistol, AK47, shotgun and machine gun have only play methods; shooting_terrorists
			// calls AK47Play once per burst.
			PistolSound.Play ();
		}
	}
	
	public void AK47Play()
	{
		if (PlayerPrefs.GetInt ("gang_Sound") == 1) 
		{
			AK47Sound.Play ();
		}
	}
	
	public void RPGPlay()
	{
		if (PlayerPrefs.GetInt ("gang_Sound") == 1) 
		{
			RPGsound.Play ();
		}
	}

	public void RPGStop()
	{
		RPGsound.Stop ();
	}
	
	public void shotgunSoundPlay()
	{
		if (PlayerPrefs.GetInt ("gang_Sound") == 1) 
		{
			shotgunSound.Play ();
		}
	}
	
	public void machinegunSoundPlay()
	{
		if (PlayerPrefs.GetInt ("gang_Sound") == 1) 
		{
			machinegunSound.Play ();
		}
	}

}
