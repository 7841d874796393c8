/*
 * Turns an enemy to face the player on the horizontal plane and, while the player is inside its
 * trigger, fires every 2.5 seconds. The trigger sets check and switches animations, and Update
 * starts GoBullet whenever FireTime is 0 and check is set. Each shot spawns a bullet aimed at the
 * player, a muzzle flash with a random material and a smoke effect, and plays the AK47 sound from
 * the BGSound on "ForSound".
 */
using UnityEngine;
using System.Collections;

public class shooting_terrorists : MonoBehaviour 
{
	public Transform player;

	//for shooting
	public GameObject mafia;
	public GameObject gun;
	public GameObject bullet;
	public Transform bulletPOS;
	private int FireTime;
	private bool tempPlayerCheck;
	private int falg;

	//random yellow effect
	public Material[] materials;

	public GameObject Terrorist_Mozzel;
	public GameObject somke_effect;
	public GameObject mozzel_pos;

	//condition
    private bool check;

	void Start () 
	{
	}
	
	void Update () 
	{
		Vector3 p_Target = player.transform.position;
		// Copying our own height keeps LookAt from tilting the model up or down toward the player.
		p_Target.y = transform.position.y;

		mafia.transform.LookAt (p_Target);

		// StartCoroutine runs GoBullet up to its first yield at once, so FireTime is already 1 by
		// the next frame and only one burst starts per 2.5 seconds.
		if (FireTime == 0)
		{
          if(check)
		    {
			StartCoroutine ("GoBullet");
		    }				
        }
	}

	public void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "mainPlayer")
		{
            check =true;
			mafia.GetComponent<Animation> ().Stop ("sam_walk");
			mafia.GetComponent<Animation> ().Play ("sam_ak47");
		}

	}

	public void OnTriggerExit(Collider col)
	{
		if (col.gameObject.tag == "mainPlayer")
		{
            check =false;
			mafia.GetComponent<Animation> ().Play ("sam_idle");
			mafia.GetComponent<Animation> ().Stop ("sam_ak47");
		}
			
	}

	IEnumerator GoBullet()
	{
        check=true;
	    mafia.GetComponent<Animation> ().Play ("sam_ak47");

		GameObject newBullet = (GameObject)Instantiate (bullet ,bulletPOS.transform.position ,bulletPOS.transform.rotation);
	
		if(newBullet)
		{
			// The small forward push is applied before LookAt turns the bullet toward the player.
			newBullet.GetComponent<Rigidbody>().AddForce (newBullet.transform.forward * 2f);
			newBullet.transform.LookAt (player);
		}

		// Create the muzzle flash
		GameObject newMuzzleFlash = (GameObject)Instantiate (Terrorist_Mozzel	, mozzel_pos.transform.position ,mozzel_pos.transform.rotation);
		
		// Set random material for muzzle flash
		int materialId = Mathf.RoundToInt(UnityEngine.Random.Range(0,materials.Length));  
		// Int Random.Range excludes the upper bound, so materialId stays within 0 to
		// materials.Length - 1.
		newMuzzleFlash.GetComponent<Renderer>().material = materials[materialId];


		GameObject newMuzzleFlash1 = (GameObject)Instantiate (somke_effect	, bulletPOS.transform.position, bulletPOS.transform.rotation);

		GameObject go = GameObject.Find ("ForSound");
		BGSound bs = go.GetComponent< BGSound >();
		bs.AK47Play ();

		// FireTime is the cooldown gate checked in Update; it reopens after 2.5 seconds.
		FireTime = 1;
		yield return new WaitForSeconds (2.5f);
		FireTime = 0;
	}

	IEnumerator GoBulletCar()
	{
		mafia.GetComponent<Animation> ().Play ("sam_ak47");
		
		GameObject newBullet = (GameObject)Instantiate (bullet ,bulletPOS.transform.position ,bulletPOS.transform.rotation);
		
			newBullet.GetComponent<Rigidbody>().AddForce (newBullet.transform.forward * 2f);
			// Unlike GoBullet, this aims at the object tagged "ENEMY" and leaves check unchanged.
			GameObject p1 = GameObject.FindWithTag ("ENEMY");
			newBullet.transform.LookAt (p1.gameObject.transform);

		
		// Create the muzzle flash
		GameObject newMuzzleFlash = (GameObject)Instantiate (Terrorist_Mozzel	, mozzel_pos.transform.position ,mozzel_pos.transform.rotation);
		
		// Set random material for muzzle flash
		int materialId = Mathf.RoundToInt(UnityEngine.Random.Range(0,materials.Length));  
		newMuzzleFlash.GetComponent<Renderer>().material = materials[materialId];
		
		
		GameObject newMuzzleFlash1 = (GameObject)Instantiate (somke_effect	, bulletPOS.transform.position, bulletPOS.transform.rotation);
		
		GameObject go = GameObject.Find ("ForSound");
		BGSound bs = go.GetComponent< BGSound >();
		bs.AK47Play ();
		
		FireTime = 1;
		yield return new WaitForSeconds (2.5f);
		FireTime = 0;
	}

}
