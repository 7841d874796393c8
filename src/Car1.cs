/*
 * Drives a wheel-collider car around a looped chain of waypoints. Start sets the centre of mass,
 * collects the route from pathGroup's descendants and starts two coroutines: one sets the shared
 * static IsRunnable after one second, and the other resets a car that has stopped moving. Each
 * frame while IsRunnable holds, GetSteer aims the front wheels at the current waypoint and sets a
 * speed cap. RunJeep then applies rear-wheel drive or brake against that cap.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Car1 : MonoBehaviour {

    public float speed;
    float currentSpeed1;
    float currentSpeed;
	public static int carBlast_count = 0;

	public Vector3 centerofMass1;

    /// <summary>
    /// Static, so one flag starts or holds every Car1 at once; ResetMe on any car sets it for all
    /// of them.
    /// </summary>
    public static bool IsRunnable;
    public bool IsAccelator;
	public bool IsBreak;
	public bool AheadPlayer;
	public float UserSteer;

    public Rigidbody MyCarRB;

    public WheelCollider FrontLeftWheel;
    public WheelCollider FrontRightWheel;
    public WheelCollider RearLeftWheel;
    public WheelCollider RearRightWheel;

	private List<Transform> path;
	public Transform pathGroup;
	private int curentObj;

	private Vector3 MyLastPosition;

	private bool CarInAir;
	private GameObject tempmale;
	private string MyName;
	private WheelHit WheelHitRL;
	private WheelHit WheelHitRR;
	private WheelHit WheelHitFL;
	private WheelHit WheelHitFR;
	private bool checkSkid;

	public Vector3 mycarPOs;
	public Quaternion mycarRtote;
	float maxTroque = 15f;
	float topSpeed = 20f;
	float decellarationSpeed = 18;
	float maxsteer = 50f;
	float ResetTime =2f;


    // Use this for initialization

    void Start()
    {
		MyCarRB.centerOfMass = centerofMass1;
		GetPath ();
		AheadPlayer = false;
		IsBreak = false;
		MyLastPosition = transform.position;
		StartCoroutine("AccidentCheck");
		StartCoroutine("denis");
    }
	IEnumerator denis()
	{
		yield return new WaitForSeconds (1f);
		IsRunnable = true;
	}
	void Update()
    {
		if (IsRunnable) {
			// These values are set every frame, but GetSteer then replaces topSpeed with 3 or 10
			// before RunJeep reads it, so the 40 never reaches the speed check.
			topSpeed = 40f;
			maxTroque = 80;
			decellarationSpeed = 40f;
			GetSteer ();
			RunJeep ();
		}
        
    }
		
	void GetPath(){
		// The result includes pathGroup itself plus all its descendants in hierarchy order, and
		// that order becomes the driving order.
		Transform[] pathTransform = pathGroup.GetComponentsInChildren<Transform>();
		path = new List<Transform>();
		
		
		foreach(Transform path1 in pathTransform){
			if(path1 != pathGroup){
				path.Add(path1);
			}
		}
	}

	void GetSteer(){
		// The waypoint is taken at the car's own height. Steer is the sine of the bearing times
		// 50: a target at local (3, 0, 4) has magnitude 5, giving 0.6 × 50 = 30 degrees.
		Vector3 relativeVector = transform.InverseTransformPoint(path[curentObj].position.x, transform.position.y, path[curentObj].position.z);
		float newSteer = (maxsteer * (relativeVector.x / relativeVector.magnitude));
		FrontLeftWheel.steerAngle = (newSteer);
		FrontRightWheel.steerAngle = (newSteer);
		if(relativeVector.magnitude <= 1.5f){
			curentObj++;
		}
		// Wrapping back to 0 makes the route a loop.
		if(curentObj >= path.Count){
			curentObj = 0;
		}
		if(relativeVector.magnitude <= 2f){
			topSpeed = 3;

		} else {
			topSpeed = 10f;
		}
	}
		
	void RunJeep(){
		// Metres per second times 3.6 gives km/h. At 5 m/s that is 18, which is above a cap of 10,
		// so the else branch brakes.
		speed = GetComponent<Rigidbody> ().velocity.magnitude * 3.6f;
		if (speed <= topSpeed) {
				RearLeftWheel.motorTorque = maxTroque;
				RearRightWheel.motorTorque = maxTroque;
				RearLeftWheel.brakeTorque = 0;
				RearRightWheel.brakeTorque = 0;
		} else {
				RearLeftWheel.motorTorque = 0;
				RearRightWheel.motorTorque = 0;
			RearLeftWheel.brakeTorque = decellarationSpeed;
			RearRightWheel.brakeTorque = decellarationSpeed;


			}

	}
	void DriveByUser()
	{
		FrontLeftWheel.steerAngle = UserSteer;
		FrontRightWheel.steerAngle = (UserSteer);

		speed = GetComponent<Rigidbody> ().velocity.magnitude * 3.6f;
		if (IsBreak || Input.GetKey ("down")) {
			if (RearLeftWheel.rpm > 1) {
				
				RearLeftWheel.brakeTorque = 50f;
				RearRightWheel.brakeTorque = 50f;
			}
			if (speed <= topSpeed) {
				RearLeftWheel.motorTorque = (maxTroque) * -1;
				RearRightWheel.motorTorque = (maxTroque) * -1;
				RearLeftWheel.brakeTorque = 0;
				RearRightWheel.brakeTorque = 0;
			} else {
				RearLeftWheel.motorTorque = 0;
				RearRightWheel.motorTorque = 0;
				RearLeftWheel.brakeTorque = decellarationSpeed;
				RearRightWheel.brakeTorque = decellarationSpeed;

				
			}

		} else if (IsAccelator || Input.GetKey ("up")) {
			if (RearLeftWheel.rpm < -1) {
				
				RearLeftWheel.brakeTorque = 50f;
				RearRightWheel.brakeTorque = 50f;
			}
			if (speed <= topSpeed) {
				RearLeftWheel.motorTorque = (maxTroque)* 1;
				RearRightWheel.motorTorque = (maxTroque)*1;
				RearLeftWheel.brakeTorque = 0;
				RearRightWheel.brakeTorque = 0;
			} else {
				RearLeftWheel.motorTorque = 0;
				RearRightWheel.motorTorque = 0;
				RearLeftWheel.brakeTorque = decellarationSpeed;
				RearRightWheel.brakeTorque = decellarationSpeed;

				
			}
		} else {
			RearLeftWheel.motorTorque = 0;
			RearRightWheel.motorTorque = 0;
			RearLeftWheel.brakeTorque = decellarationSpeed;
			RearRightWheel.brakeTorque = decellarationSpeed;
		}

	}

	public void ResetMe(){
		transform.position = mycarPOs;
		transform.rotation = mycarRtote;
		curentObj = 0;
		IsRunnable = true;
	}
	/// <summary>
	/// Every ResetTime (2) seconds, a car whose position hasn't changed since the last check is put
	/// back at mycarPOs, unless PlayAreaControllers.PlayerINcarPOS is set.
	/// </summary>
	IEnumerator AccidentCheck(){
		while (true) {
			yield return new WaitForSeconds(ResetTime);
			if (MyLastPosition == transform.position) {
				if (!PlayAreaControllers.PlayerINcarPOS) {
					ResetMe ();
				}
			}
			MyLastPosition = transform.position;

		}
	}
		
		
}
