/*
 * Drives the tank's weapon controls: switching cameras and scope overlays, and spawning bullets
 * from UI pointer events. The camera flag is shared state: it picks both the active view and which
 * prefab and muzzle a shot uses. Fire_Mode also resets that flag and zeroes the turret and barrel
 * rotations when leaving fire mode.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class RunBullet : MonoBehaviour {

	public GameObject Bullet;
	public GameObject Tan_Gun_Bullet;

	public Transform Bullet_Pos;
	public Transform Small_Scope;
	public RawImage Small_Scope_Image;
	public Transform Tank_Gun_Bullet_Pos;

	public  RaycastHit hit ;
	public float speed = 0.02f;
	Vector3 direction;
    int Speed = 50;

	public Camera Tank_Gun_Camera,Fire_Mode_Camera;
	public bool camera = true;
	public RawImage BT_Fire_Button;

	public RawImage Tank_Scope;
	public bool Mode = true;

	public GameObject Tank_Gun_GameObject;
	public GameObject JoyStick;

	public GameObject TankFireObject;
	public GameObject FirePureObj;
	public LayerMask mask;


	// Use this for initialization
	void Start () {
		Tank_Scope.enabled = false;
		Fire_Mode_Camera.enabled = false;
		Tank_Gun_Camera.enabled = false;
	}

	// Update is called once per frame
	void Update () {

	}


	/// <summary>
	/// Going from true to false shows the gun camera and hides both scopes, so later shots use
	/// Tan_Gun_Bullet at Tank_Gun_Bullet_Pos.
	/// </summary>
	public void Tank_Change_Camera_Pos()
	{
		if (camera == true)
		{
			camera = false;
			Tank_Gun_Camera.enabled = true;
			Fire_Mode_Camera.enabled = false;
			Tank_Scope.enabled = false;
			Small_Scope_Image.enabled = false;

		}
		else
		{
			camera = true;
			Tank_Gun_Camera.enabled = false;
			Fire_Mode_Camera.enabled = true;
			Tank_Scope.enabled = true;
			Small_Scope_Image.enabled = true;

		}
	}

	/// <summary>
	/// Leaving fire mode turns both cameras off and sets camera back to true, so the next shot uses
	/// the normal Bullet prefab again.
	/// </summary>
	public void Fire_Mode()
	{
		if (Mode == true)
		{
			Mode = false;
			Fire_Mode_Camera.enabled = true;
			Tank_Scope.enabled = true;
			Small_Scope_Image.enabled = false;
		}
		else
		{
			Mode = true;
			camera = true;
			Fire_Mode_Camera.enabled = false;
			Tank_Gun_Camera.enabled = false;
			Tank_Scope.enabled = false;
			TankFireObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
			FirePureObj.transform.localRotation = Quaternion.Euler(0, 0, 0); 
			Small_Scope_Image.enabled = true;
		}

	}


	public void OnPointerDown()
	{
		StartCoroutine("GoNormalBullet");

	}

	public void OnPointerUp()
	{
		StopCoroutine("GoNormalBullet");
	}



	/// <summary>
	/// Each press spawns one bullet and pushes it with a single AddForce of 50 along its forward
	/// axis. On the normal path it also sets carcamcsharp.FireZoom, which pulls the chase camera in
	/// toward 2.5 units.
	/// </summary>
	IEnumerator GoNormalBullet()
	{

		GameObject sound = GameObject.Find("ForSound");
		BGSound bs = sound.GetComponent<BGSound>();

		if (camera == true)
		{
			carcamcsharp.FireZoom = true;
			GameObject SpanBullet = (GameObject)Instantiate(Bullet
		                                                    , Bullet_Pos.transform.position
		                                                    , Bullet_Pos.transform.rotation);
			SpanBullet.GetComponent<Rigidbody> ().AddForce (SpanBullet.transform.forward * Speed);
			yield return new WaitForSeconds (0.5f);

		}
		else
		{
			GameObject SpanBullet = (GameObject)Instantiate(Tan_Gun_Bullet
		                                                    , Tank_Gun_Bullet_Pos.transform.position
		                                                    , Tank_Gun_Bullet_Pos.transform.rotation);
			SpanBullet.GetComponent<Rigidbody> ().AddForce (SpanBullet.transform.forward * Speed);
			yield return new WaitForSeconds(0.5f);

		}


	}

}
