// Stand-in for the CN touch controls library's example character controller: the shared walking
// speed that the car triggers slow and restore.
using UnityEngine;

public class Controller3DExample : MonoBehaviour
{
	public static float movementSpeed = 3f;
}
