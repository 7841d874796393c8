// Stand-in for the Unity engine's physics: colliders, Rigidbody, CharacterController,
// WheelCollider, contacts and ray casts. Physics is not simulated: contacts come from the host or
// a test, ray casts test enabled colliders as spheres, and each fixed step moves a Rigidbody by
// its velocity unless its constraints freeze it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;

		internal virtual float castRadius { get { return 0.5f; } }
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;

		internal override float castRadius { get { return radius; } }
	}

	/// <summary>
	/// Moves its transform; the ground is flat, so it is always grounded.
	/// </summary>
	public class CharacterController : Collider
	{
		public bool isGrounded { get { return true; } }

		public void Move(Vector3 motion) { transform.position += motion; }
	}

	/// <summary>
	/// Holds its torques and steer angle; with no simulation it does not spin (rpm 0).
	/// </summary>
	public class WheelCollider : Collider
	{
		public float motorTorque;
		public float brakeTorque;
		public float steerAngle;
		public float radius = 0.5f;

		public float rpm { get { return 0f; } }
	}

	public struct WheelHit { }

	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0,
		FreezePositionX = 2,
		FreezePositionY = 4,
		FreezePositionZ = 8,
		FreezeRotationX = 16,
		FreezeRotationY = 32,
		FreezeRotationZ = 64,
		FreezePosition = 14,
		FreezeRotation = 112,
		FreezeAll = 126
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity = Vector3.zero;
		public float mass = 1f;
		public Vector3 centerOfMass = Vector3.zero;
		public RigidbodyConstraints constraints = RigidbodyConstraints.None;

		/// <summary>
		/// A force over one fixed step: velocity changes by force / mass x the fixed step.
		/// </summary>
		public void AddForce(Vector3 force)
		{
			velocity += force / mass * Time.fixedDeltaTime;
		}
	}

	public class Collision
	{
		readonly Collider other;

		internal Collision(Collider other) { this.other = other; }

		public GameObject gameObject { get { return other.gameObject; } }
	}

	public struct RaycastHit
	{
		public Vector3 point { get; internal set; }
		public float distance { get; internal set; }
		public Collider collider { get; internal set; }
	}

	public struct LayerMask { }

	public static class Physics
	{
		internal static void Step(List<Component> components)
		{
			foreach (Component c in components.ToArray())
			{
				Rigidbody body = c as Rigidbody;
				if (body == null || body.destroyed || !body.gameObject.activeInHierarchy)
					continue;
				Vector3 v = body.velocity;
				if ((body.constraints & RigidbodyConstraints.FreezePositionX) != 0)
					v.x = 0f;
				if ((body.constraints & RigidbodyConstraints.FreezePositionY) != 0)
					v.y = 0f;
				if ((body.constraints & RigidbodyConstraints.FreezePositionZ) != 0)
					v.z = 0f;
				body.transform.position += v * Time.fixedDeltaTime;
			}
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			return Raycast(ray.origin, ray.direction, out hitInfo, float.PositiveInfinity);
		}

		/// <summary>
		/// The nearest enabled collider, taken as a sphere, that the ray enters within maxDistance.
		/// A collider the ray starts inside is not hit.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			float nearest = maxDistance;
			bool found = false;
			foreach (GameObject go in EngineHost.SceneObjects())
			{
				if (!go.activeInHierarchy)
					continue;
				foreach (Component component in go.components)
				{
					Collider c = component as Collider;
					if (c == null || c.destroyed || !c.enabled)
						continue;
					float r = c.castRadius;
					Vector3 center = c.transform.position;
					Vector3 oc = origin - center;
					float b = Vector3.Dot(oc, d);
					float q = oc.sqrMagnitude - r * r;
					float disc = b * b - q;
					if (q <= 0f || disc < 0f)
						continue;
					float t = -b - Mathf.Sqrt(disc);
					if (t < 0f || t > nearest)
						continue;
					nearest = t;
					found = true;
					Vector3 point = origin + d * t;
					hitInfo = new RaycastHit { point = point, distance = t, collider = c };
				}
			}
			return found;
		}

		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo)
		{
			Vector3 line = end - start;
			return Raycast(start, line, out hitInfo, line.magnitude);
		}
	}
}
