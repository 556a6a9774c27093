// Stand-in for Unity's physics: rigidbodies move by their velocity (no gravity, no ground, no
// collision response) and sphere colliders that come to overlap send contact messages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
		FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
		FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		public bool useGravity = true;
		public float angularDrag = 0.05f;
		public RigidbodyConstraints constraints;

		public void AddForce(Vector3 force) { velocity += force * Time.fixedDeltaTime / mass; }
	}

	/// <summary>A sphere of radius around center, in the object's local axes.</summary>
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public float radius = 0.5f;
		public Vector3 center;
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public struct RaycastHit { }

	internal static class Physics
	{
		static List<(Collider, Collider)> contacts = new List<(Collider, Collider)>();

		internal static void Step()
		{
			foreach (Rigidbody body in Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Rigidbody>()).ToArray())
			{
				Vector3 move = body.velocity * Time.fixedDeltaTime, p = body.transform.position;
				RigidbodyConstraints c = body.constraints;
				body.transform.position = new Vector3(
					(c & RigidbodyConstraints.FreezePositionX) != 0 ? p.x : p.x + move.x,
					(c & RigidbodyConstraints.FreezePositionY) != 0 ? p.y : p.y + move.y,
					(c & RigidbodyConstraints.FreezePositionZ) != 0 ? p.z : p.z + move.z);
			}
			Collider[] colliders = Engine.objects.Where(o => o.activeInHierarchy)
				.SelectMany(o => o.components.OfType<Collider>()).Where(c => c.enabled).ToArray();
			// Lists keep the messages in the colliders' order; the sets only answer membership.
			var before = new HashSet<(Collider, Collider)>(contacts);
			var now = new List<(Collider, Collider)>();
			for (int i = 0; i < colliders.Length; i++)
				for (int j = i + 1; j < colliders.Length; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if (a.transform.root != b.transform.root && Vector3.Distance(Center(a), Center(b)) < a.radius + b.radius)
						now.Add(before.Contains((b, a)) ? (b, a) : (a, b));
				}
			var ended = contacts.Except(now).ToArray();
			contacts = now;
			foreach (var (a, b) in now.Where(p => !before.Contains(p)))
			{
				// Trigger messages go out even when neither object has a Rigidbody; Unity sends
				// them only when at least one side has one.
				if (a.isTrigger || b.isTrigger)
				{
					Engine.SendToObject(a.gameObject, "OnTriggerEnter", b);
					Engine.SendToObject(b.gameObject, "OnTriggerEnter", a);
				}
				else if (Body(a) != null || Body(b) != null)
				{
					Collide(a, b);
					Collide(b, a);
				}
			}
			// A solid contact that ends sends nothing here, while Unity would send
			// OnCollisionExit.
			foreach (var (a, b) in ended)
				if ((a.isTrigger || b.isTrigger) && !a.destroyed && !b.destroyed)
				{
					Engine.SendToObject(a.gameObject, "OnTriggerExit", b);
					Engine.SendToObject(b.gameObject, "OnTriggerExit", a);
				}
		}

		static void Collide(Collider self, Collider other)
		{
			var collision = new Collision { collider = other };
			Engine.SendToObject(self.gameObject, "OnCollisionEnter", collision);
			Rigidbody body = Body(self);
			if (body != null && body.gameObject != self.gameObject) Engine.SendToObject(body.gameObject, "OnCollisionEnter", collision);
		}

		static Vector3 Center(Collider c) { return c.transform.position + c.transform.rotation * c.center; }

		static Rigidbody Body(Collider c)
		{
			for (Transform t = c.transform; t != null; t = t.parent)
				if (t.GetComponent<Rigidbody>() != null) return t.GetComponent<Rigidbody>();
			return null;
		}
	}
}
