using UnityEngine;

public class terroristsHandfight : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider col){
		
		// Each time the player's collider enters, the player takes 5 damage. A PlayerController is
		// needed on that object.
		if (col.GetComponent<Collider>().CompareTag("mainPlayer")) {
			
			col.GetComponent<PlayerController>().PlayerTakeDamage(5);
			
		}
		
	}
}
