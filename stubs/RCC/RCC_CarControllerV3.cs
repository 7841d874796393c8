// Stand-in for the RCC car controller library: only the speed the scripts read, taken from the
// car's Rigidbody each frame in km/h.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
	public float speed;

	void Update()
	{
		speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;
	}
}
