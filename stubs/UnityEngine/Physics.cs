// Stands in for Unity's engine (UnityEngine.dll); this is not Unity's code.
// 2D physics without simulation: bodies keep their state, colliders answer point queries, contacts come from the host.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class Rigidbody2D : Component
	{
		public bool isKinematic { get; set; }
		public float gravityScale { get; set; } = 1f;
		public float mass { get; set; } = 1f;
		public Vector2 velocity { get; set; }
		public float angularVelocity { get; set; }

		// One fixed step's worth of the force: velocity += force / mass * Time.fixedDeltaTime.
		public void AddForce (Vector2 force) { if (!isKinematic) velocity = velocity + force * (Time.fixedDeltaTime / mass); }
		public void AddTorque (float torque) { if (!isKinematic) angularVelocity += torque * Time.fixedDeltaTime / mass; }
	}

	// A unit box around the transform's position, scaled by lossyScale; rotation ignored.
	public class Collider2D : Behaviour
	{
		internal bool OverlapPoint (Vector2 point)
		{
			Vector3 c = transform.position, scale = transform.lossyScale;
			return Mathf.Abs(point.x - c.x) <= Mathf.Abs(scale.x) / 2f && Mathf.Abs(point.y - c.y) <= Mathf.Abs(scale.y) / 2f;
		}
	}

	public sealed class BoxCollider2D : Collider2D
	{
	}

	public sealed class PolygonCollider2D : Collider2D
	{
	}

	public sealed class EdgeCollider2D : Collider2D
	{
	}

	// Made by the host to send OnCollisionEnter2D.
	public class Collision2D
	{
		GameObject other;

		public Collision2D (GameObject other) { this.other = other; }

		public GameObject gameObject { get { return other; } }
	}

	public class Physics2D
	{
		// The front-most (smallest world z) enabled collider on an active object covering the point, or null.
		public static Collider2D OverlapPoint (Vector2 point)
		{
			Collider2D[] all = OverlapPointAll(point);
			return all.Length > 0 ? all[0] : null;
		}

		// Front-most first; equal z in creation order (a stable sort).
		public static Collider2D[] OverlapPointAll (Vector2 point)
		{
			List<Collider2D> found = new List<Collider2D>();
			foreach (Object o in Object.live)
			{
				Collider2D c = o as Collider2D;
				if (c != null && c.enabled && c.gameObject.activeInHierarchy && c.OverlapPoint(point)) found.Add(c);
			}
			return found.OrderBy(c => c.transform.position.z).ToArray();
		}
	}
}
