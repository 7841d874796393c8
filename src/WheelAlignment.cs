using UnityEngine;

public class WheelAlignment : MonoBehaviour {
	
	public WheelCollider correspondingCollider;
	
	public float rotationValue;


	
	// Use this for initialization
	void Start () {

	}
	// Update is called once per frame
	void Update () {
		// The wheel mesh follows the collider, adding spin in degrees and the current steer angle.
		transform.rotation = correspondingCollider.transform.rotation*Quaternion.Euler(rotationValue,correspondingCollider.steerAngle,0);
		// rpm times 6 converts to degrees per second, since 360 divided by 60 is 6; 100 rpm is 600
		// degrees per second.
		rotationValue += correspondingCollider.rpm * 6 * Time.deltaTime;
	}
}
