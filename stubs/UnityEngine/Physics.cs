// Stand-in for Unity's engine: plain physics of boxes, written from what the game's scripts rely
// on. It is not Unity's code. Bodies have mass 1 and no rotation; boxes are aligned with the axes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum RigidbodyConstraints
	{
		None = 0,
	}

	public class Rigidbody : Component
	{
		internal Vector3 force;

		public Vector3 velocity { get; set; }

		public bool useGravity { get; set; } = true;

		public bool isKinematic { get; set; }

		public RigidbodyConstraints constraints { get; set; }

		public void AddForce(Vector3 force) => this.force += force;

		public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z));
	}

	public class Rigidbody2D : Component
	{
		internal Vector2 force;

		public Vector2 velocity { get; set; }

		public bool isKinematic { get; set; }

		public void AddForce(Vector2 force) => this.force += force;
	}

	/// <summary>What a scene gives a collider: the share of its speed that a body keeps, reversed, when it hits.</summary>
	public class PhysicMaterial : Object
	{
		public float bounciness { get; set; }
	}

	public class Collider : Component
	{
		public bool isTrigger { get; set; }

		public PhysicMaterial sharedMaterial { get; set; }

		internal virtual Vector3 HalfSize => new Vector3(0.5f, 0.5f, 0.5f);

		internal Vector3 Min => transform.position - HalfSize;

		internal Vector3 Max => transform.position + HalfSize;

		/// <summary>Tests this collider alone; a ray that starts inside it does not hit it.</summary>
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float distance = Physics.Entry(this, ray);
			if (float.IsPositiveInfinity(distance) || distance > maxDistance)
				return false;
			hitInfo = new RaycastHit(this, ray.origin + ray.direction * distance, distance);
			return true;
		}
	}

	/// <summary>The unit box scaled by the transform (a negative scale mirrors it), or a size the host sets.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 size { get; set; } = new Vector3(1, 1, 1);

		internal override Vector3 HalfSize
		{
			get
			{
				Vector3 s = transform.localScale;
				return new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), Math.Abs(size.z * s.z)) * 0.5f;
			}
		}
	}

	public struct Ray
	{
		public Vector3 origin { get; }

		public Vector3 direction { get; }

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit
	{
		public Collider collider { get; }

		public Vector3 point { get; }

		public float distance { get; }

		public Transform transform => collider?.transform;

		internal RaycastHit(Collider collider, Vector3 point, float distance)
		{
			this.collider = collider;
			this.point = point;
			this.distance = distance;
		}
	}

	public class Collision
	{
		public GameObject gameObject { get; }

		internal Collision(GameObject other) => gameObject = other;
	}

	public class Collision2D
	{
		public GameObject gameObject { get; }

		internal Collision2D(GameObject other) => gameObject = other;
	}

	public static class Physics
	{
		const float Gravity = -9.81f, Contact = 1e-4f;
		static readonly bool[,] ignored = new bool[32, 32];
		static HashSet<(Collider, Collider)> triggers = new HashSet<(Collider, Collider)>();
		static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
		{
			ignored[layer1, layer2] = ignore;
			ignored[layer2, layer1] = ignore;
		}

		/// <summary>The nearest collider the ray enters; one it starts inside is skipped.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			Ray ray = new Ray(origin, direction);
			float nearest = float.PositiveInfinity;
			foreach (Collider c in Colliders())
				if (c.Raycast(ray, out RaycastHit hit, nearest))
				{
					hitInfo = hit;
					nearest = hit.distance;
				}
			return hitInfo.collider != null;
		}

		internal static void Reset()
		{
			Array.Clear(ignored);
			triggers.Clear();
			contacts.Clear();
		}

		/// <summary>Distance along the ray to where it enters the box, or infinity.</summary>
		internal static float Entry(Collider c, Ray ray)
		{
			float enter = float.NegativeInfinity, leave = float.PositiveInfinity;
			Vector3 min = c.Min, max = c.Max;
			for (int axis = 0; axis < 3; axis++)
			{
				float o = ray.origin[axis], d = ray.direction[axis];
				if (Math.Abs(d) < 1e-9f)
				{
					if (o < min[axis] || o > max[axis])
						return float.PositiveInfinity;
					continue;
				}
				float t1 = (min[axis] - o) / d, t2 = (max[axis] - o) / d;
				enter = Math.Max(enter, Math.Min(t1, t2));
				leave = Math.Min(leave, Math.Max(t1, t2));
			}
			return enter >= 0 && enter <= leave ? enter : float.PositiveInfinity;
		}

		static List<Collider> Colliders()
		{
			List<Collider> list = new List<Collider>();
			foreach (GameObject g in Host.objects)
				if (g.activeInHierarchy)
					list.AddRange(g.components.OfType<Collider>());
			return list;
		}

		/// <summary>One fixed step: moves the bodies, then sends the trigger and collision messages.</summary>
		internal static void Step(float dt)
		{
			foreach (GameObject g in Host.objects.ToArray())
			{
				if (!g.activeInHierarchy)
					continue;
				Rigidbody body = g.rigidbody;
				if (body != null)
				{
					if (!body.isKinematic)
					{
						body.velocity += (body.force + new Vector3(0, body.useGravity ? Gravity : 0, 0)) * dt;
						g.transform.position += body.velocity * dt;
					}
					body.force = new Vector3();
				}
				Rigidbody2D body2D = g.rigidbody2D;
				if (body2D != null)
				{
					if (!body2D.isKinematic)
					{
						body2D.velocity += body2D.force * dt;
						g.transform.position += (Vector3)(body2D.velocity * dt);
					}
					body2D.force = new Vector2();
				}
			}
			HashSet<(Collider, Collider)> nowTriggers = new HashSet<(Collider, Collider)>(), nowContacts = new HashSet<(Collider, Collider)>();
			List<Collider> colliders = Colliders();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if (ignored[a.gameObject.layer, b.gameObject.layer] || !HasBody(a) && !HasBody(b) || !Overlap(a, b))
						continue;
					(Collider, Collider) pair = (a, b);
					if (a.isTrigger || b.isTrigger)
					{
						nowTriggers.Add(pair);
						if (!triggers.Contains(pair))
							Both(a, b, "OnTriggerEnter");
						Both(a, b, "OnTriggerStay");
					}
					else
					{
						Separate(a, b);
						nowContacts.Add(pair);
						if (!contacts.Contains(pair))
						{
							Host.SendToAll(a.gameObject, "OnCollisionEnter", new Collision(b.gameObject));
							Host.SendToAll(b.gameObject, "OnCollisionEnter", new Collision(a.gameObject));
							Host.SendToAll(a.gameObject, "OnCollisionEnter2D", new Collision2D(b.gameObject));
							Host.SendToAll(b.gameObject, "OnCollisionEnter2D", new Collision2D(a.gameObject));
						}
					}
				}
			foreach ((Collider a, Collider b) in triggers)
				if (!nowTriggers.Contains((a, b)) && a != null && b != null && a.gameObject.activeInHierarchy && b.gameObject.activeInHierarchy)
					Both(a, b, "OnTriggerExit");
			triggers = nowTriggers;
			contacts = nowContacts;
		}

		static void Both(Collider a, Collider b, string message)
		{
			Host.SendToAll(a.gameObject, message, b);
			Host.SendToAll(b.gameObject, message, a);
		}

		static bool HasBody(Collider c) => c.rigidbody != null || c.rigidbody2D != null;

		static bool Moves(Collider c) => c.rigidbody != null && !c.rigidbody.isKinematic || c.rigidbody2D != null && !c.rigidbody2D.isKinematic;

		static bool Overlap(Collider a, Collider b)
		{
			for (int axis = 0; axis < 3; axis++)
				if (Math.Min(a.Max[axis], b.Max[axis]) - Math.Max(a.Min[axis], b.Min[axis]) < -Contact)
					return false;
			return true;
		}

		/// <summary>
		/// Pushes the moving body out along the axis of least overlap (x or y); on that axis it bounces
		/// back by the larger bounciness of the two colliders, or stops with none.
		/// </summary>
		static void Separate(Collider a, Collider b)
		{
			bool moveA = Moves(a), moveB = Moves(b);
			if (!moveA && !moveB)
				return;
			float overlapX = Math.Min(a.Max.x, b.Max.x) - Math.Max(a.Min.x, b.Min.x);
			float overlapY = Math.Min(a.Max.y, b.Max.y) - Math.Max(a.Min.y, b.Min.y);
			int axis = overlapX < overlapY ? 0 : 1;
			float depth = Math.Max(0, axis == 0 ? overlapX : overlapY);
			float side = a.transform.position[axis] >= b.transform.position[axis] ? 1 : -1;
			float share = moveA && moveB ? 0.5f : 1;
			float bounce = Math.Max(a.sharedMaterial?.bounciness ?? 0, b.sharedMaterial?.bounciness ?? 0);
			if (moveA)
				PushOut(a, axis, side, depth * share, bounce);
			if (moveB)
				PushOut(b, axis, -side, depth * share, bounce);
		}

		/// <summary>Moves the body by depth toward side (±1); one moving against side, even when only touching, is turned back.</summary>
		static void PushOut(Collider c, int axis, float side, float depth, float bounce)
		{
			Vector3 shift = new Vector3();
			shift[axis] = side * depth;
			c.transform.position += shift;
			if (c.rigidbody != null && c.rigidbody.velocity[axis] * side < 0)
			{
				Vector3 v = c.rigidbody.velocity;
				v[axis] = bounce > 0 ? -v[axis] * bounce : 0;
				c.rigidbody.velocity = v;
			}
			if (c.rigidbody2D != null && c.rigidbody2D.velocity[axis] * side < 0)
			{
				Vector2 v = c.rigidbody2D.velocity;
				v[axis] = bounce > 0 ? -v[axis] * bounce : 0;
				c.rigidbody2D.velocity = v;
			}
		}
	}
}
