// Stand-in for the CN touch controls library's base controller: whether a finger is on the
// joystick (the host's stick input sets it) and whether the run stops gun changes.
using UnityEngine;

public class CNAbstractController : MonoBehaviour
{
	public static bool Player_touch1;
	public static int run_changeguns;
}
