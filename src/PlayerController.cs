/*
 * Runs the on-foot player. Update keeps the level's minutes and seconds for the lost screen, and
 * trigger enter and exit show or hide prompts for cars, jump points and helicopters.
 * PlayerTakeDamage drives the health bar, and health below zero freezes time and shows the
 * low-health canvas. From there the player either gives up, which plays the death animation and
 * later shows the lost canvas, or asks for a reward ad, which is shown only after a web request
 * succeeds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class PlayerController : MonoBehaviour {


	public RawImage CarIn, carjumpImg;
	public PlayAreaControllers PAC;







	public GameObject joystick;



	public float health;
	public Image healthbar;
	public Canvas HealthLowCanvas;
	public Canvas levelLOSTCanvas;
	public static int healthPlus;
	public Canvas NoInternetAlert;
	public RawImage freeCoin;
	public RawImage BLOOD_effectImg;
	public RawImage Heli_INBT;
	public float seconds,minutes;
	public Text Time_LostTXT;

	public static bool deathCamera = false;
	// Use this for initializatio

	void Start () {
		deathCamera = false;
		joystick.GetComponentInChildren<CNJoystick> ()._dragRadius = 2f;
	}
		
	// Update is called once per frame
	void Update () {
		// Counts from level start; 135 seconds gives 2 and 15.
		minutes = ((int)Time.timeSinceLevelLoad / 60);
		seconds = ((int)Time.timeSinceLevelLoad % 60);
	}

	void OnTriggerEnter(Collider coli){

		if (coli.GetComponent<Collider> ().CompareTag ("car1")) {
			int level = PlayerPrefs.GetInt ("game103A_LEVEL");
			// On level 14 a car trigger is only a finish point: it completes the level once
			// terrorists_Counts reads 2, and it shows no prompt.
			if (level == 14) {
				if (terrorists_controller.terrorists_Counts == 2) {
					GameObject allScripts = GameObject.Find ("All_scripts");
					gameHandle handle = allScripts.GetComponent<gameHandle> ();
					handle.StartCoroutine ("wait_LevelCompletedCanvas");
				}
			} else {

				CarIn.enabled = true;
				// The enter-exit script is taken from the root object, so a trigger on any child
				// of the car resolves to the car; leaving the trigger clears it.
				PAC.AICAR = coli.gameObject.transform.root.GetComponent<RCC_EnterExitCar> ();
				GameObject go = GameObject.Find ("ForSound");
				go.GetComponent<BGSound> ().car_hornSoundPlay ();
			}
		} else if(coli.GetComponent<Collider>().CompareTag("carjump")){
			carjumpImg.enabled = true;
		} else if(coli.GetComponent<Collider>().CompareTag("heli_tag")){
			Heli_INBT.enabled = true;
		}
	}
	void OnTriggerExit (Collider other){
		if (other.GetComponent<Collider> ().CompareTag ("car1")) {
			CarIn.enabled = false;
			PAC.AICAR = null;

		} else if(other.GetComponent<Collider>().CompareTag("carjump")){
			carjumpImg.enabled = false;
		} else if(other.GetComponent<Collider>().CompareTag("heli_tag")){
			Heli_INBT.enabled = false;
		}
		// The horn stops on leaving any trigger, not only a car.
		GameObject go = GameObject.Find ("ForSound");
		go.GetComponent<BGSound> ().car_hornSoundStop ();

	}

	public void healthCanvas_NoBT()
	{
		// Time is unfrozen first because wait_LOSTcanvas waits in scaled time; it freezes time
		// again after two seconds, when the lost canvas appears.
		Time.timeScale = 1f;
		HealthLowCanvas.enabled = false;
		StartCoroutine ("wait_LOSTcanvas");
		GetComponent<Animation> ().Play ("sam_death");
		GetComponent<CharacterController> ().enabled = false;
		deathCamera = true;
		GameObject go = GameObject.Find ("ForSound");
		go.GetComponent<BGSound> ().BTEffect ();
	}
	public void HealthVanvasVideoBT()
	{
		healthPlus = 1;
		StartCoroutine ("checkInternetConnection");
		StartCoroutine ("EnableFreeCoinBt");
		GameObject go = GameObject.Find ("ForSound");
		go.GetComponent<BGSound> ().BTEffect ();
	}
	IEnumerator checkInternetConnection()
	{
		WWW www = new WWW ("http://google.com");
		yield return www;
		if (www.error != null) {
			NoInternetAlert.enabled = true;
			levelLOSTCanvas.enabled = false;
		} else {
			// Restarting by name resets the 10-second button cooldown begun in
			// HealthVanvasVideoBT.
			StopCoroutine ("EnableFreeCoinBt");
			StartCoroutine ("EnableFreeCoinBt");
			GameObject go = GameObject.Find ("Ads");
			go.GetComponent<GoogleMobileAdsDemoScript> ().ShowRewardAds ();
			joystick.SetActive (true);
		}
		www.Dispose ();
	}
	IEnumerator EnableFreeCoinBt()
	{
		freeCoin.GetComponent<Button>().interactable = false;
		yield return new WaitForSeconds (10f);
		freeCoin.GetComponent<Button> ().interactable = true;
	}
	public void video_freeCoin_close()
	{
		NoInternetAlert.enabled = false;
	}

	IEnumerator wait_LOSTcanvas()
	{
		yield return new WaitForSeconds (2f);
		Time.timeScale = 0f;
		levelLOSTCanvas.enabled = true;
		Time_LostTXT.text = minutes.ToString("00")+":"+seconds.ToString("00");
	}
	IEnumerator blood_effeting_wait()
	{
		BLOOD_effectImg.enabled = true;
		yield return new WaitForSeconds (0.7f);
		BLOOD_effectImg.enabled = false;
	}
	public void PlayerTakeDamage(float amount)
	{
		health -= amount;
		// Health is on a 0 to 100 scale, so 75 health fills the bar to 0.75.
		healthbar.fillAmount = health/100f;
		StartCoroutine ("blood_effeting_wait");
		GetComponent<Animation> ().Play ("sam_reaction");
		GameObject go = GameObject.Find ("ForSound");
		BGSound script = go.GetComponent<BGSound> ();
		script.ManHitPlay ();
		// Only a value below zero ends play: 10 health hit for 12 becomes −2, is clamped to 0 and
		// freezes time, while landing exactly on 0 does not. The upper clamp runs after the bar is
		// set.
		if (health < 0f) {
			health = 0f;
			Time.timeScale = 0f;
			HealthLowCanvas.enabled = true;
			script.Playarea1Stop ();
			joystick.SetActive (false);
		} else if(health > 100f){
			health = 100f;
		}
	}
}
