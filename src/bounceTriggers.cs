/*
 * Freezes this car's Rigidbody while the player is inside its trigger and restores the saved
 * constraints on exit. Entry also pauses Controller3DExample's movement speed for a second and,
 * except on levels 6, 10 and 21, disables the Car1 component until exit.
 */
using UnityEngine;
using System.Collections;

public class bounceTriggers : MonoBehaviour {

	public bool carStop;
	
	public RigidbodyConstraints RBC;
	public RigidbodyConstraints ORBC;

	void Awake()
	{
		// Saved once here, so UnFreez restores the original constraints rather than none.
		ORBC = this.gameObject.GetComponent<Rigidbody> ().constraints;

	}

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.CompareTag ("mainPlayer")) 

		{
			// Started by name so OnTriggerExit can stop it with StopCoroutine by the same name.
			StartCoroutine("wait_speed");

			Freez();

			int current_lvl = PlayerPrefs.GetInt("game103A_LEVEL");

			if (current_lvl == 6 || current_lvl == 10 || current_lvl == 21) {
				

			} else {

				this.gameObject.GetComponent<Car1>().enabled = false;
				
			}


		}

	}

	IEnumerator wait_speed()
	{

		// Speed is 0 for one second, then 2.5 while the player is still inside.
		Controller3DExample.movementSpeed = 0f;

		yield return new WaitForSeconds(1.0f);
		Controller3DExample.movementSpeed = 2.5f;


	}
	void OnTriggerExit(Collider col)
	{
		if (col.gameObject.CompareTag ("mainPlayer")) 

		{
			// An exit within a second of entry cancels the pending wait_speed, so 3.0 stays.
			StopCoroutine("wait_speed");
			Controller3DExample.movementSpeed = 3.0f;

			UnFreez();

			int current_lvl = PlayerPrefs.GetInt("game103A_LEVEL");

			if (current_lvl == 6 || current_lvl == 10 || current_lvl == 21) {

				
			} else {
				
				this.gameObject.GetComponent<Car1>().enabled = true;
				
			}
		}
		
		
	}

	public void Freez()
	{
		RBC = RigidbodyConstraints.FreezeAll;

		this.gameObject.GetComponent<Rigidbody>().constraints = RBC;

	}

	public void UnFreez()
	{
		this.gameObject.GetComponent<Rigidbody>().constraints = ORBC;
	}
}
