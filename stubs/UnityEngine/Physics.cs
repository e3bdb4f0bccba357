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

	// A unit box around the transform's position unless it is a BoxCollider2D.
	public class Collider2D : Behaviour
	{
		// Box of size x lossyScale around position + center x lossyScale; rotation ignored.
		internal bool OverlapPoint (Vector2 point)
		{
			BoxCollider2D box = this as BoxCollider2D;
			Vector3 scale = transform.lossyScale;
			Vector2 size = box != null ? box.size : new Vector2(1f, 1f), center = box != null ? box.center : Vector2.zero;
			Vector3 c = transform.position + Vector3.Scale(center, scale);
			float halfX = Mathf.Abs(size.x * scale.x) / 2f, halfY = Mathf.Abs(size.y * scale.y) / 2f;
			return Mathf.Abs(point.x - c.x) <= halfX && Mathf.Abs(point.y - c.y) <= halfY;
		}
	}

	public sealed class BoxCollider2D : Collider2D
	{
		public Vector2 size { get; set; } = new Vector2(1f, 1f);
		public Vector2 center { get; set; }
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
