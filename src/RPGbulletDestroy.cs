/*
 * Handles a rocket's first collision. Hitting dust or untagged geometry stops the rocket sound and
 * spawns a blast. Hitting one of five cars, matched by exact GameObject name, destroys that car
 * and spawns its blast prefab plus a bomb blast. It also adds one to car_count and 200 to the
 * Total_Money stored in PlayerPrefs.
 */
using UnityEngine;

public class RPGbulletDestroy : MonoBehaviour {
	/// <summary>
	/// Static, so every rocket adds to one count of destroyed cars; gameHandle resets it to 0 when
	/// a level starts.
	/// </summary>
	public static int car_count = 0;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void OnCollisionEnter(Collision col)
    {

		// Destroy takes effect at the end of the frame, so the rest of this method still runs and
		// uses the rocket's position.
		Destroy (gameObject);
		if (col.gameObject.CompareTag ("dust") || col.gameObject.CompareTag ("Untagged")) {
			GameObject go = GameObject.Find ("ForSound");
			BGSound script = go.GetComponent<BGSound> ();
			script.RPGStop ();
			Instantiate (Resources.Load ("Bomb_Blast"), transform.position, transform.rotation);
			Destroy (gameObject);
		} else if (col.gameObject.name == "AI_Car_1") {
			Instantiate (Resources.Load ("AI_Car_1_Blast"), transform.position, transform.rotation);
			Instantiate (Resources.Load ("Bomb_Blast"), transform.position, transform.rotation);
			car_count++;
			// Money persists through PlayerPrefs: starting at 1000, three car hits leave 1600.
			PlayerPrefs.SetInt ("Total_Money", PlayerPrefs.GetInt ("Total_Money") + 200);
			Destroy (col.gameObject);
		} else if (col.gameObject.name == "AI_Car_2") {
			Destroy (col.gameObject);
			car_count++;
			PlayerPrefs.SetInt ("Total_Money", PlayerPrefs.GetInt ("Total_Money") + 200);
			// The blast prefab for each car is fixed by name: car 2 uses the car 4 blast, and cars
			// 4 and 5 use the car 2 blast.
			Instantiate (Resources.Load ("AI_Car_4_Blast"), transform.position, transform.rotation);
			Instantiate (Resources.Load ("Bomb_Blast"), transform.position, transform.rotation);
		} else if (col.gameObject.name == "AI_Car_3") {
			Destroy (col.gameObject);
			car_count++;
			PlayerPrefs.SetInt ("Total_Money", PlayerPrefs.GetInt ("Total_Money") + 200);
			Instantiate (Resources.Load ("AI_Car_3_Blast"), transform.position, transform.rotation);
			Instantiate (Resources.Load ("Bomb_Blast"), transform.position, transform.rotation);
		} else if (col.gameObject.name == "AI_Car_4") {
			Destroy (col.gameObject);
			car_count++;
			PlayerPrefs.SetInt ("Total_Money", PlayerPrefs.GetInt ("Total_Money") + 200);
			Instantiate (Resources.Load ("AI_Car_2_Blast"), transform.position, transform.rotation);
			Instantiate (Resources.Load ("Bomb_Blast"), transform.position, transform.rotation);
		} else if (col.gameObject.name == "AI_Car_5") {
			Destroy (col.gameObject);
			car_count++;
			PlayerPrefs.SetInt ("Total_Money", PlayerPrefs.GetInt ("Total_Money") + 200);
			Instantiate (Resources.Load ("AI_Car_2_Blast"), transform.position, transform.rotation);
			Instantiate (Resources.Load ("Bomb_Blast"), transform.position, transform.rotation);
		}
    }
}
