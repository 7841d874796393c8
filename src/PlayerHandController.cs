/*
 * Handles punches through the hand's trigger. Citizens take 35 damage and terrorists 40, each
 * through their own damage method. Every hit spawns blood and plays both a hit sound and a punch
 * sound from the ForSound object.
 */
using UnityEngine;

public class PlayerHandController : MonoBehaviour {


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Unlike a bullet, the hand is not destroyed and does not disable the target's walking, so
	/// each new overlap lands another hit; colliders with other tags are ignored.
	/// </summary>
	void OnTriggerEnter(Collider col){
			if (col.GetComponent<Collider>().CompareTag ("cityzens")) {
				col.GetComponent<CityzenDeath>().CityzensDamage(35);
				Instantiate (Resources.Load ("blood_Dust"), transform.position, transform.rotation);
				GameObject go = GameObject.Find ("ForSound");
				go.GetComponent<BGSound> ().ManHitPlay ();
				go.GetComponent<BGSound> ().PunchPlay ();
			} else if (col.GetComponent<Collider>().CompareTag ("cityzens_woman")) {
				col.GetComponent<CityzenDeath>().CityzensDamage(35);
				Instantiate (Resources.Load ("blood_Dust"), transform.position, transform.rotation);
				GameObject go = GameObject.Find ("ForSound");
				go.GetComponent<BGSound> ().GirlHitPlay ();
				go.GetComponent<BGSound> ().PunchPlay ();
			} else if (col.gameObject.GetComponent<Collider>().CompareTag ("terrorists")) {
				col.GetComponent<terrorists_controller> ().terroristTakeDamage (40f);
				Instantiate (Resources.Load ("blood_Dust"), transform.position, transform.rotation);
				GameObject go = GameObject.Find ("ForSound");
				go.GetComponent<BGSound> ().ManHitPlay ();
				go.GetComponent<BGSound> ().PunchPlay ();
			} else if (col.gameObject.GetComponent<Collider>().CompareTag ("terrorists_firing")) {
				col.GetComponent<terroristsFightControl> ().TerroristTakeDamage (40f);
				Instantiate (Resources.Load ("blood_Dust"), transform.position, transform.rotation);
				GameObject go = GameObject.Find ("ForSound");
				go.GetComponent<BGSound> ().ManHitPlay ();
				go.GetComponent<BGSound> ().PunchPlay ();
			}
	}
}
