/*
 * Tracks an enemy's health, taking 10 damage from each collision with a Player-tagged object and
 * showing the result on a fill bar. At death it pays out 200 money, removes its controller and
 * trigger collider, and is destroyed after 8 seconds. Dust triggers halt the chase of every
 * PoliceShootTrigger through its static check flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class terrorists_controller : MonoBehaviour {

	public float policeHealth;
	public Image maleHealthBar;

	public static int terrorists_Counts = 0;

	public Canvas maleHealthcanvas;

	public GameObject trrigerCollider;

	// Use this for initialization
	void Start () {
	
		// Every instance resets the shared counter when it starts.
		terrorists_Counts = 0;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnCollisionEnter (Collision col)
	{
		if (col.gameObject.CompareTag ("Player") ) {

			GameObject look_For = GameObject.Find("ForSound");

			BGSound newScript = look_For.GetComponent<BGSound>();

			newScript.ManHitPlay();
			
			terroristTakeDamage (10);
		}

		
		
	}
	public void OnTriggerExit(Collider col )
	{
		if(col.gameObject.tag=="dust"){
			
		}
		
		
	}
	
	
	
	public void OnTriggerEnter(Collider col1 )
	{
		Debug.Log ("enterpterrist");
		if(col1.gameObject.CompareTag("dust"))
		{
			
			Debug.Log ("enterpterrist");
			
			PoliceShootTrigger.wallPro = true;
			
		}
		
		
	}
	
	public void OnTriggerStay(Collider col2 )
	{
		if(col2.gameObject.CompareTag("dust"))
		{
			
			float Distance = Vector3.Distance(col2.transform.position , gameObject.transform.position);
			
			if (Distance < 0.6f) 
			{
				Debug.Log ("enterpterrist");
				
				if(PoliceShootTrigger.wallPro == true)
				{
					PoliceShootTrigger.check = false;
				}
				
			}
			
		}
		
		
		
	}
	
	//for terrorrist  taking damages  

	public void terroristTakeDamage(float amount)
	{
		
		policeHealth -= amount;

		// The bar assumes a 0 to 100 scale: one 10-point hit from 100 gives 90, a fill of 0.9.
		maleHealthBar.fillAmount = policeHealth / 100.0f;

		GetComponent<Animation>().CrossFade("sam_reaction");
		
		// Death needs health strictly below zero: ten hits from 100 leave exactly 0, and the
		// eleventh kills.
		if (policeHealth < 0.0f) 
		{
			
			terrorists_Counts++;
			
			policeHealth = 0.0f;

			Destroy(gameObject.GetComponent<CharacterController>());
			
			GetComponent<Animation>().Play("sam_death");
			
			
			Destroy(trrigerCollider.gameObject.GetComponent<SphereCollider>());
			
			PlayerPrefs.SetInt ("Total_Money", PlayerPrefs.GetInt ("Total_Money") + 200);

			Destroy(gameObject,8);
			
			
			
		} 
		
		
		else if (policeHealth > 100.0f)
		{
			// A negative amount heals, and this caps health at 100.
			policeHealth = 100.0f;
		}
		
		
		
	}

}
