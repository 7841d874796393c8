using UnityEngine;
using UnityEngine.UI;

public class demoplayer : MonoBehaviour 
{
	
	private float distance;
	public GameObject player;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	
	{
		// Prints the world distance to the player to the console every frame.
		distance = Vector3.Distance(player.transform.position, this.transform.position);
		print (distance);
	}
}
