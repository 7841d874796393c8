// Stand-in for the follow camera of the helicopter view: a component with no members, since
// nothing calls one.
using UnityEngine;

public class FollowTargetCamera : MonoBehaviour { }
