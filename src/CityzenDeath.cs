using UnityEngine;

/// <summary>
/// Pedestrian reactions to tank contact, player proximity and shell damage. cityzenOBJ holds the
/// animated body.
/// </summary>
public class CityzenDeath : MonoBehaviour {

	public float Health = 100;
	public GameObject cityzenOBJ;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision coli)
	{
		if(coli.gameObject.CompareTag("Player"))
		{
		
			// GetInt returns 0 for a missing key. Unless carInP_prefs is 1, contact only halts the
			// pedestrian in idle.
			if(PlayerPrefs.GetInt("carInP_prefs") == 1)
			{
			
				cityzenOBJ.gameObject.GetComponent<Animation> ().CrossFade ("death");
				cityzenOBJ.gameObject.GetComponent<CharacterController>().enabled=false;
				cityzenOBJ.gameObject.GetComponent<CharacterWalking>().enabled=false;

				GameObject cityzens = GameObject.FindWithTag ("cityzens");

				if (cityzens) {
				
					Debug.Log ("enter sound play");

				} 
				else {
				
					Debug.Log ("man sound play");

				}
			}
			else
			{
				cityzenOBJ.gameObject.GetComponent<CharacterWalking>().enabled=false;
				cityzenOBJ.gameObject.GetComponent<Animation> ().CrossFade ("idle");
			}
		}
	}



	/// <summary>
	/// Entering the mainPlayer trigger turns the pedestrian toward the player and stops walking.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		if(col.GetComponent<Collider>().CompareTag("mainPlayer"))
		{
			cityzenOBJ.gameObject.transform.LookAt (col.transform);
			cityzenOBJ.gameObject.GetComponent<CharacterWalking>().enabled=false;
			cityzenOBJ.gameObject.GetComponent<Animation> ().CrossFade ("idle");
		}
	}

	void OnTriggerExit(Collider coli)
	{
		if(coli.GetComponent<Collider>().CompareTag("mainPlayer"))
		{
			
			// Health is 0 only once CityzensDamage has killed the pedestrian, so it stays still.
			if(Health == 0)
			{
				cityzenOBJ.gameObject.GetComponent<CharacterWalking>().enabled=false;
				cityzenOBJ.gameObject.GetComponent<Animation> ().Stop ("walk");
			}
			else{
			cityzenOBJ.gameObject.GetComponent<CharacterWalking>().enabled=true;
			cityzenOBJ.gameObject.GetComponent<Animation> ().CrossFade ("walk");
			}
		}
	}



	void OnCollisionExit(Collision coli)
	{
		// A pedestrian killed under the car has its CharacterController off and stays dead.
		if(coli.gameObject.CompareTag("Player") && cityzenOBJ.gameObject.GetComponent<CharacterController>().enabled)
		{
			cityzenOBJ.gameObject.GetComponent<CharacterWalking>().enabled=true;
			cityzenOBJ.gameObject.GetComponent<Animation> ().CrossFade ("walk");
		}
	}

	public void CityzensDamage(float amount)
	{
	
		Health = Health - amount;
		// This plays on this object's Animation, not on cityzenOBJ.
		gameObject.GetComponent<Animation> ().Play ("reaction");
		// Death comes at zero or below. The clamp then stores 0, which OnTriggerExit reads as
		// dead.
		if (Health <= 0)
		{
			Health = 0;
			cityzenOBJ.gameObject.GetComponent<Animation> ().CrossFade ("death");
			cityzenOBJ.gameObject.GetComponent<CharacterController>().enabled=false;
			// This adds 200 to the stored Total_Money.
			PlayerPrefs.SetInt ("Total_Money", PlayerPrefs.GetInt ("Total_Money") + 200);
			// The 10 s delay leaves time for the death animation.
			Destroy(gameObject,10);
		} else if (Health > 100)
		{
			Health = 100;
		}
	}
}
