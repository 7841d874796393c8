/*
 * Keeps a camera from passing through geometry by sliding it along its starting local direction. A
 * linecast from the parent to the farthest allowed point finds the first hit, and the camera eases
 * toward that hit distance, clamped to the min and max. A hit at 0.4 gives 1.
 */
using UnityEngine;

public class cameraCollision : MonoBehaviour {

	public float minDistance = 1;	
	public float maxDistance = 4;

	public float smooth = 10;

	private Vector3 dollyDir;
	private float distance;

	void Awake () {
		dollyDir = transform.localPosition.normalized;
		distance = transform.localPosition.magnitude;

	}

	void Update () {
	
		Vector3 desiredCameraPos = transform.parent.TransformPoint(dollyDir * maxDistance);
		RaycastHit hit;

		if (Physics.Linecast(transform.parent.position, desiredCameraPos, out hit)) {
			distance = Mathf.Clamp(hit.distance, minDistance, maxDistance);
		} else{
			distance = maxDistance;
		}

		transform.localPosition = Vector3.Lerp(transform.localPosition , dollyDir *distance , Time.deltaTime * smooth );


	}
}
