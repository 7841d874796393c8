using UnityEngine;

/// <summary>
/// Chase camera that follows the object named Tank. It zooms in while RunBullet.FireZoom is set.
/// </summary>
public class carcamcsharp : MonoBehaviour
{
    public Transform car;
    public float distance;
    public float height;
    public float rotationDamping = 3f;
    public float heightDamping = 2f;
    public float zoomRacio = 0.5f;
    private Vector3 rotationVector;
    public float DefaultFOV = 60f;
    public float speed =  1f;
	 float chaseDistance = 4.0f;


    private float wantedAngel;
    private int angle;
	public bool cam;
	public float myHeight;
	public 	GameObject selectedCar6;

	public static bool FireZoom = false;

	public bool getStarted;

    void Start()
    {
		getStarted = true;
		findCar();
    }
	public void findCar()
	{
		// GameObject.Find returns null when nothing is named Tank, so such an object must exist.
		car = GameObject.Find ("Tank").transform;
		height = 1;

	}
    void LateUpdate()  //CameraPosition
    {
		if (getStarted) {

	
			wantedAngel = rotationVector.y + angle;
			float wantedHeight = car.position.y + height;
			float currentAngel = transform.localEulerAngles.y;
			myHeight = transform.position.y;
			currentAngel = Mathf.LerpAngle (currentAngel, wantedAngel, rotationDamping * Time.deltaTime * speed);
			myHeight = Mathf.Lerp (myHeight, wantedHeight, heightDamping * Time.deltaTime * speed);
			Quaternion currentRotation = Quaternion.Euler (0, currentAngel, 0);
			// The camera starts at the tank and backs off chaseDistance units along the damped
			// heading. Its height is then replaced by myHeight.
			transform.position = car.position;
		if (FireZoom) {
			
			// chaseDistance moves 0.05 per frame toward 2.5 while firing and toward 4.0 otherwise.
			// Rounding to two decimals lets the float sum settle on the target. Going from 4.0 to
			// 2.5 takes 30 frames.
			if (System.Math.Round (chaseDistance, 2) < 2.5) {
				chaseDistance += 0.05f;

			} else if (System.Math.Round (chaseDistance, 2) > 2.5)
				chaseDistance -= 0.05f;
				



			
				transform.position -= currentRotation * Vector3.forward * chaseDistance;
				
			} else {
				

			if (System.Math.Round (chaseDistance, 2) < 4.0) {
					chaseDistance += 0.05f;
					
				} else if (System.Math.Round (chaseDistance, 2) > 4.0)
					chaseDistance -= 0.05f;


				transform.position -= currentRotation * Vector3.forward * chaseDistance;
				}

		
			transform.position = new Vector3 (transform.position.x, myHeight, transform.position.z);
			transform.LookAt (car);
		}

    }

    void FixedUpdate()  //Rotation
    {
		if (getStarted) {
			// When reversing faster than 0.5 along local z, the wanted heading flips 180° to face
			// the direction of travel.
			if (car.InverseTransformDirection (car.GetComponent<Rigidbody> ().velocity).z < -0.5) {
				rotationVector.y = car.eulerAngles.y + 180;
			} else {
				rotationVector.y = car.eulerAngles.y;
			}
			float acc = car.GetComponent<Rigidbody> ().velocity.magnitude;
			// The field of view widens with speed. At 10 m/s with zoomRacio 0.5 it is 60 + 5 = 65.
			GetComponent<Camera> ().fieldOfView = DefaultFOV + acc * zoomRacio;
		}
    }
}
