/*
 * Walks a character back and forth along waypoints taken from pathGroup's hierarchy. Each Update,
 * while Walk is set, GetSteer picks the target index curentObj, and the character faces that
 * waypoint and steps toward it at speed units per second. rs holds the direction: 0 means going up
 * the list and 1 means coming back.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CharacterWalking : MonoBehaviour {

	public float speed = 2f;
	public bool Walk = true;
	public float distance;
	List<Transform> path;
	public Transform pathGroup;
	public int curentObj;
	Vector3 MyLastPosition;
	Vector3 MyStartPosition;
	Quaternion MyStartRotation;
	bool death;
	public bool AheadPlayer;
	float ResetTime = 10;
	bool Reset = true;
	public int rs;


	void Start () {

		GetPath();

		MyStartPosition = transform.position;
		MyStartRotation = transform.rotation;
		MyLastPosition = transform.position;
		AheadPlayer = false;
	}

	/// <summary>
	/// GetComponentsInChildren also returns pathGroup's own transform, so it becomes path[0] unless
	/// it is this walker.
	/// </summary>
	void GetPath(){
		Transform[] pathTransform = pathGroup.GetComponentsInChildren<Transform>();
		path = new List<Transform>();

		foreach (Transform pathPart in pathTransform){
			if(pathPart != transform)
			{
				path.Add(pathPart);
			}
		}
	}

	/// <summary>
	/// With 4 waypoints, reaching index 3 makes curentObj 4, which is pulled back to 3 with rs set
	/// to 1. The walk then goes 2, 1, 0, and reaching 0 turns it back to 1 with rs set to 0, so
	/// index 0 is only a target on the first pass.
	/// </summary>
	void GetSteer(){

		float dis = Vector3.Distance(transform.position , path[curentObj].position);

		if (dis < distance) {
			if(rs == 1){

				curentObj--;
				if(curentObj == 0)
				{
					curentObj++;
					rs =0;
				}
			}
			else{
				curentObj ++;
			}
		}
		if (curentObj >= path.Count) {
			curentObj--;	
			rs=1;
		}
	}

	void Update () {

		if (Walk) {
			
			GetSteer ();
			transform.LookAt(path[curentObj]);
			transform.Translate(Vector3.forward * Time.deltaTime * speed );

		}
	}

	public void ResetMe ()
	{
		if (!AheadPlayer) {
			
			gameObject.transform.position = MyStartPosition;
			curentObj = 0;
		}

	}

	IEnumerator AccidentCheck() {
	

		while (true) {
			yield return new WaitForSeconds (ResetTime);
			
			if(MyLastPosition == transform.position)
			{
				
				ResetMe ();
			
			}
			
			
			MyLastPosition = transform.position;
		}
	}
}
