/*
 * Tracks an enemy's health, lowering it by 10 on each collision with a "Player" object. On death
 * it removes its colliders, plays the death animation, adds 200 to the saved money and counts the
 * kill in a shared static.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class terroristsFightControl : MonoBehaviour {

	public float mafiahealth = 0;

	public Canvas mafiaHealthcanvas;

	public Image scr1;

	public GameObject triggers;


	public static int terrorists_Counts = 0;

	// Use this for initialization
	void Start () 
	{
		// Each instance's Start sets this shared count back to 0.
		terrorists_Counts = 0;//for terrorists missions count;
	}
	
	// Update is called once per frame
	void Update () 
	{
		 
	}

	public void  OnCollisionEnter(Collision col)
	{

		if (col.gameObject.CompareTag ("Player"))
		{
			GameObject go =  GameObject.Find ("ForSound");
			BGSound bs = go.GetComponent< BGSound >();
			bs.ManHitPlay ();

			TerroristTakeDamage (10f);
		}

	
	}

	IEnumerator waiteDeath()
	{
		GetComponent<Animation> ().CrossFade ("sam_death");
		yield return new WaitForSeconds (6f);
	}

	public void TerroristTakeDamage(float amount)
	{
		mafiahealth += -amount;
		scr1.fillAmount = mafiahealth/100f;

		// Death needs health below 0: from 100, ten hits only reach 0 and the eleventh kills.
		if (mafiahealth < 0)
		{
			mafiahealth = 0;
			Destroy (gameObject.GetComponent<CharacterController> ());

			terrorists_Counts++;

			Destroy (triggers.gameObject.GetComponent<SphereCollider> ());
			GetComponent<Animation> ().Play ("sam_death");
			PlayerPrefs.SetInt ("Terrorist_Money", (PlayerPrefs.GetInt ("Terrorist_Money") + 200));
			Destroy (this.gameObject, 5f);
		}

		else if (mafiahealth > 100)
		{
			// A negative amount heals, and health is capped at 100.
			mafiahealth = 100;
		}

	}

}
