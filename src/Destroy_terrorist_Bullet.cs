/*
 * When an enemy bullet hits the object tagged mainPlayer, it spawns blood, deals 12 damage through
 * PlayerController and removes itself; any other hit leaves the bullet in place.
 */
using UnityEngine;

public class Destroy_terrorist_Bullet : MonoBehaviour {
	

	// Use this for initialization
	void Start () {
		
	}
		
	// Update is called once per frame
	void Update () {
		
	}
	
	public void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "mainPlayer")
		{
			PlayerController pcont = col.gameObject.GetComponent<PlayerController>();
			Instantiate (Resources.Load ("blood_Dust"), transform.position, transform.rotation);
			pcont.PlayerTakeDamage(12);
			Destroy(gameObject);
		} else if(col.gameObject.tag == "ENEMY")
		{
			
		}
		
	}
}
