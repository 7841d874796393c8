/*
 * Drives a Rigidbody car through its WheelColliders, reading UI button flags or arrow keys every
 * frame. The UI event methods only set boolean flags. Update calls moveCar, which turns those
 * flags into motor torque, brake torque, an extra push along transform.right and steering angles
 * on wheels 0 and 1. Speed is taken from the Rigidbody velocity in km/h and compared with topSpeed
 * to choose between driving and coasting. The brake flag is applied last, so it overrides whatever
 * drive torque was set in the same frame.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Cardriving : MonoBehaviour {

	public int topSpeed = 50;
	public float maxTroque = 50f;
	public float reverseMaxTroque = 50f;
	public float deAccelarationSpeed = 10f;
	public float brakeTorque1=100f;
	private float lowspeedSteer = 30f;
	private float highspeedsteer = 15f;

	public WheelCollider[] WheelColliderArray ;
	public Rigidbody rb;
	public Vector3 centerOfMass1;
	public float currentsteer;
	public float currentsteer1;
	public float tiltangle = 50;
	public float speedFactor;
	public int reverse;
	public float currentSpeed;
	public float speed;
	private float x;
	public bool forCheck;
	public bool revCheck;
	public bool leftCheck;
	public bool rightCheck;
	
	public bool leftCheckB;
	public bool rightCheckB;
	
	public bool booster;
	public bool brake;
	public bool changeaccelerator = true;
	public Transform stick;
	GameObject tempmale;
	string MyName;

	void Start ()
	{
		// Applies the inspector-set center of mass once, before any driving forces.
		rb.centerOfMass = centerOfMass1;
	}

	public void setReset()
	{
		// Puts the car back at a fixed world position and tilt, without touching its velocity.
		transform.position = new Vector3(-1775, 65 ,  198f);
		transform.rotation = Quaternion.Euler(10f,10f, 0f);
	}

	void Update ()
	{
		moveCar ();
		int cont = PlayerPrefs.GetInt ("control");
		if(cont == 4)
		{
			x = stick.localPosition.x;
		}

	
	}

	public void moveCar ()
	{
		if(booster)
		{
			// The booster takes priority over forward and reverse input and adds force without
			// changing wheel torque.
			rb.AddForce (transform.right * maxTroque);
		}
		else if (forCheck || Input.GetKey ("up")) {
		
			speedFactor = GetComponent<Rigidbody>().velocity.magnitude / topSpeed;
			speedFactor *= 3.2f;
			// Example: radius 0.5 and 100 rpm give 6×0.5×100×60/500 = 36; the reverse branch
			// divides by 1000 instead, giving 18.
			currentSpeed = 6 * WheelColliderArray [2].radius * WheelColliderArray [2].rpm * 60 / 500;
			currentSpeed = Mathf.Round (currentSpeed);
			// Velocity in m/s times 3.6 is km/h; at or below topSpeed the wheels get full torque
			// plus a force, and above it they only brake with deAccelarationSpeed.
			speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;
			if (speed <= topSpeed) {
				WLSettings (0f, maxTroque);
				rb.AddForce (transform.right*maxTroque);
			} else {
				WLSettings (deAccelarationSpeed, 0f);
			}
		
		
		
		} else if (revCheck || Input.GetKey ("down")) {
		
			currentSpeed = 6 * WheelColliderArray [2].radius * WheelColliderArray [2].rpm * 60 / 1000;
			currentSpeed = Mathf.Round (currentSpeed);
			speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;
			if (speed <= topSpeed) {
				WLSettings (0f, reverseMaxTroque * -1);
				rb.AddForce (transform.right*(reverseMaxTroque* -1));
			} else {
				WLSettings (deAccelarationSpeed, 0f);
			}
		} else {
			
			speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;
			// With no drive input, a light brake torque slows the car and motor torque is cleared.
			WLSettings (deAccelarationSpeed, 0f);
		
		}

		// cont is fixed at 2 here, so steering comes from the left and right buttons or keys.
		// With neither held, the wheels straighten.
		int cont = 2;
		if(cont == 2)
		{
			if (leftCheckB || Input.GetKey ("left")) {
			
				speedFactor = GetComponent<Rigidbody>().velocity.magnitude / topSpeed;
				speedFactor *= 2.8f;
				// Lerp clamps its factor to 0..1, so steering eases from 30 to 15 degrees as speed
				// rises; with topSpeed 50 and 10 m/s, factor 0.56 gives 21.6 degrees.
				currentsteer = Mathf.Lerp (lowspeedSteer, highspeedsteer, speedFactor);
				
				// Left is a negative steer angle on wheels 0 and 1; the right branch below uses
				// the positive angle.
				WheelColliderArray [0].steerAngle = currentsteer * -1;
				WheelColliderArray [1].steerAngle = currentsteer * -1;
			} else if (rightCheckB || Input.GetKey ("right")) 
			{
			
				speedFactor = GetComponent<Rigidbody>().velocity.magnitude / topSpeed;
				speedFactor *= 2.8f;
				currentsteer = Mathf.Lerp (lowspeedSteer, highspeedsteer, speedFactor);
		
				WheelColliderArray [0].steerAngle = currentsteer * 1;
				WheelColliderArray [1].steerAngle = currentsteer * 1;
			} else
			{
			
				WheelColliderArray [0].steerAngle = 0f;
				WheelColliderArray [1].steerAngle = 0f;
			}
		}
		else if(cont == 1)
		{

			float temp = Input.acceleration.x;
			WheelColliderArray [0].steerAngle = currentsteer;
			WheelColliderArray [1].steerAngle = currentsteer;
			currentsteer = temp * tiltangle;

			if(currentsteer >= 1)
			{
				leftCheck = true;
				rightCheck = false;
			}
			else if(currentsteer <= -1)
			{
				leftCheck = false;
				rightCheck = true;
			}else
			{
				leftCheck = false;
				rightCheck = false;
			}



		}
		else if(cont == 3)
		{
			if(leftCheck)
			{
				speedFactor = GetComponent<Rigidbody>().velocity.magnitude / topSpeed;
				WheelColliderArray [0].steerAngle = currentsteer;
				WheelColliderArray [1].steerAngle = currentsteer;

			}else if(rightCheck)
			{
				speedFactor = GetComponent<Rigidbody>().velocity.magnitude / topSpeed;
				WheelColliderArray [0].steerAngle = currentsteer;
				WheelColliderArray [1].steerAngle = currentsteer;
            }else
			{

				WheelColliderArray [0].steerAngle = 0f;
				WheelColliderArray [1].steerAngle = 0f;
				currentsteer = 0;
			}


		}
		else if(cont == 4)
		{
			WheelColliderArray [0].steerAngle = currentsteer;
			WheelColliderArray [1].steerAngle = currentsteer;
			currentsteer = x*25;



		}

		if (brake) {
		
			foreach (WheelCollider wc in WheelColliderArray) 
			{
				// Set after the drive branches, so holding brake cancels any motor torque applied
				// earlier in this frame.
				wc.brakeTorque = brakeTorque1;
				wc.motorTorque = 0f;
			}
        } 
	}

	/// <summary>
	/// Applies the same brake torque a and motor torque b to every wheel in the array.
	/// </summary>
	void WLSettings (float a, float b)
	{
      foreach (WheelCollider wc in WheelColliderArray) 
	 {
		  wc.brakeTorque = a;
		  wc.motorTorque = b;
		 }
   }

	public void touchDownForword ()
	{
		// reverse sets what the pedal does: 3 drives backwards, 1 forwards, and any other value
		// clears both flags.
		if (reverse == 3) {
			revCheck = true;
		} else if (reverse == 1) {
			forCheck = true;
		} else {
			forCheck = false;
			revCheck = false;
		}
	}
	
	public void touchUpForword ()
	{
		forCheck = false;
		revCheck = false;
	}

	public void touchDownBack ()
	{

		carcamcsharp.FireZoom = false;
		brake = true;
	}

	public void touchUpBack ()
	{
		brake = false;
	}


	public void leftCheckDown ()
	{
		leftCheckB = true;
	}

	public void leftCheckUp ()
	{
		leftCheckB = false;
	}
	
	public void rightCheckDown ()
	{
		rightCheckB = true;
	}

	public void rightCheckUp ()
	{
		rightCheckB = false;
	}

	public void OnCollisionEnter(Collision col)
	{
		Debug.Log ("eneter");
		if (col.gameObject.tag == "girl_citizen") {
		}
	}


	IEnumerator mafiarun()
	{

		yield return new WaitForSeconds (20.0f);

		// Twenty seconds after starting, builds a scene path from this object's name and enables
		// the SphereCollider on the object found there.
		string mafiatrigger1 = "Male_Character/" + gameObject.name + "/mafia_trigger";
	
		GameObject trigger = GameObject.Find (mafiatrigger1);
			trigger.GetComponent<SphereCollider> ().enabled = true;

	}

}
