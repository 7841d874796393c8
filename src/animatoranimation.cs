using UnityEngine;

public class animatoranimation : MonoBehaviour {
    
	private Animator anim;

	/// <summary>
	/// Neither field is read by this script.
	/// </summary>
	public Transform JoyObject;

	
	
	// Use this for initialization
	void Start () {
 
	}
	
	
	// Update is called once per frame
	void Update () {
		
	}
}
