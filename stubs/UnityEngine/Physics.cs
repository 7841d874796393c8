// Stand-in for the Unity engine's physics: colliders, Rigidbody, CharacterController,
// WheelCollider, contacts and ray casts. Physics is not simulated: contacts come from the host or
// a test, ray casts test enabled colliders as spheres (a character as a capsule), and each fixed
// step moves a Rigidbody by its velocity unless its constraints freeze it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;

		internal virtual float castRadius { get { return 0.5f; } }

		/// <summary>
		/// Where a ray enters this collider, taken as a sphere round its origin; false when it
		/// misses or starts inside.
		/// </summary>
		internal virtual bool Cast(Vector3 origin, Vector3 direction, out float distance)
		{
			return Sphere(origin, direction, transform.position, castRadius, out distance);
		}

		internal static bool Sphere(Vector3 origin, Vector3 direction, Vector3 center, float radius, out float distance)
		{
			Vector3 oc = origin - center;
			float b = Vector3.Dot(oc, direction);
			float q = oc.sqrMagnitude - radius * radius;
			float disc = b * b - q;
			distance = q <= 0f || disc < 0f ? -1f : -b - Mathf.Sqrt(disc);
			return distance >= 0f;
		}
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;

		internal override float castRadius { get { return radius; } }
	}

	/// <summary>
	/// Moves its transform; the ground is flat, so it is always grounded. It is a capsule 2 high
	/// and 0.5 in radius that stands on the object's origin, so it covers a character's body.
	/// </summary>
	public class CharacterController : Collider
	{
		public bool isGrounded { get { return true; } }

		internal override bool Cast(Vector3 origin, Vector3 direction, out float distance)
		{
			Vector3 axis = transform.up;
			Vector3 bottom = transform.position + axis * 0.5f;
			Vector3 oa = origin - bottom;
			float along = Vector3.Dot(oa, axis);
			distance = float.PositiveInfinity;
			if ((oa - axis * Mathf.Clamp(along, 0f, 1f)).sqrMagnitude <= 0.25f)
				return false;
			Vector3 side = direction - axis * Vector3.Dot(direction, axis);
			Vector3 off = oa - axis * along;
			float a = side.sqrMagnitude;
			float b = Vector3.Dot(off, side);
			float disc = b * b - a * (off.sqrMagnitude - 0.25f);
			if (a > 1e-6f && disc >= 0f)
			{
				float t = (-b - Mathf.Sqrt(disc)) / a;
				float height = along + t * Vector3.Dot(direction, axis);
				if (t >= 0f && height >= 0f && height <= 1f)
					distance = t;
			}
			float cap;
			if (Sphere(origin, direction, bottom, 0.5f, out cap))
				distance = Math.Min(distance, cap);
			if (Sphere(origin, direction, bottom + axis, 0.5f, out cap))
				distance = Math.Min(distance, cap);
			return distance < float.PositiveInfinity;
		}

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
		/// The nearest enabled collider that the ray enters within maxDistance.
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
					float t;
					if (!c.Cast(origin, d, out t) || t > nearest)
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
