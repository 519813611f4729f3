// Stand-in for the Unity engine's physics (Physics, Collider, Rigidbody, Collision, Raycast) and
// for its render, sound and effect components, which only keep the values set on them: no
// rendering, no sound. A collider is an axis-aligned box centred on its object, sized by its
// localScale.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;

		internal bool Overlaps(Collider o, out Vector3 normal)
		{
			Vector3 a = transform.position, b = o.transform.position, sa = transform.localScale, sb = o.transform.localScale;
			normal = Vector3.zero;
			float least = float.MaxValue;
			for (int i = 0; i < 3; i++)
			{
				float depth = (Math.Abs(sa[i]) + Math.Abs(sb[i])) / 2 - Math.Abs(a[i] - b[i]);
				if (depth <= 0) return false;
				if (depth < least) { least = depth; normal = Vector3.zero; normal[i] = a[i] >= b[i] ? 1 : -1; }
			}
			return true;
		}

		/// <summary>Distance along the ray to this box, or -1.</summary>
		internal float Hit(Ray ray)
		{
			Vector3 c = transform.position, s = transform.localScale;
			float near = 0, far = float.MaxValue;
			for (int i = 0; i < 3; i++)
			{
				float lo = c[i] - Math.Abs(s[i]) / 2, hi = c[i] + Math.Abs(s[i]) / 2, o = ray.origin[i], d = ray.direction[i];
				if (Math.Abs(d) < 1e-9f) { if (o < lo || o > hi) return -1; continue; }
				float t1 = (lo - o) / d, t2 = (hi - o) / d;
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near <= far && near > 0 ? near : -1;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public bool isKinematic { get; set; }
		/// <summary>A force on a unit mass for one physics step, in the body's own axes.</summary>
		public void AddRelativeForce(Vector3 force) => velocity = velocity + transform.rotation * force * Engine.Step;
	}

	public struct ContactPoint
	{
		internal Vector3 n;
		public Vector3 normal => n;
	}

	public class Collision
	{
		internal GameObject other;
		internal ContactPoint[] points;
		public GameObject gameObject => other;
		public ContactPoint[] contacts => points;
	}

	public struct RaycastHit
	{
		internal Collider hitCollider;
		public Collider collider => hitCollider;
	}

	public static class Physics
	{
		static readonly HashSet<(int, int)> ignored = new HashSet<(int, int)>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		internal static void Reset() { ignored.Clear(); touching.Clear(); }

		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore)
		{
			var key = (Math.Min(layer1, layer2), Math.Max(layer1, layer2));
			if (ignore) ignored.Add(key); else ignored.Remove(key);
		}

		static IEnumerable<Collider> Colliders() => Engine.Live.SelectMany(g => g.components).OfType<Collider>().ToList();

		/// <summary>Moves the bodies, then tells each new overlap of a body with another collider.</summary>
		internal static void Simulate()
		{
			var bodies = Engine.Live.Where(g => g.rigidbody != null).Select(g => g.rigidbody).ToList();
			// No gravity acts here, unlike Unity, where a rigidbody falls by default, and bodies
			// that meet are not pushed apart; they only get the messages below.
			foreach (var rb in bodies.Where(rb => !rb.isKinematic)) rb.transform.position = rb.transform.position + rb.velocity * Engine.Step;
			var now = new HashSet<(Collider, Collider)>();
			var all = Colliders();
			foreach (var rb in bodies)
			{
				var mine = rb.gameObject.GetComponent<Collider>();
				if (mine == null || mine.destroyed) continue;
				foreach (var other in all)
				{
					int l1 = rb.gameObject.layer, l2 = other.gameObject.layer;
					if (other.gameObject == rb.gameObject || other.destroyed || mine.destroyed || ignored.Contains((Math.Min(l1, l2), Math.Max(l1, l2)))) continue;
					if (!mine.Overlaps(other, out var normal)) continue;
					now.Add((mine, other));
					// Only Enter messages are sent, on an overlap's first step; Unity also sends
					// Stay and Exit messages while a contact lasts and when it ends, and those
					// never come here.
					if (touching.Contains((mine, other))) continue;
					if (mine.isTrigger || other.isTrigger)
					{
						rb.gameObject.SendMessage("OnTriggerEnter", other);
						other.gameObject.SendMessage("OnTriggerEnter", mine);
					}
					else
					{
						rb.gameObject.SendMessage("OnCollisionEnter", new Collision { other = other.gameObject, points = new[] { new ContactPoint { n = normal } } });
						other.gameObject.SendMessage("OnCollisionEnter", new Collision { other = rb.gameObject, points = new[] { new ContactPoint { n = normal * -1 } } });
					}
				}
			}
			touching = now;
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = default;
			float best = distance;
			foreach (var c in Colliders())
			{
				float t = c.Hit(ray);
				if (t >= 0 && t <= best) { best = t; hitInfo.hitCollider = c; }
			}
			return hitInfo.hitCollider != null;
		}
	}

	public class Camera : Behaviour
	{
		public Color backgroundColor { get; set; }
		public float fieldOfView { get; set; } = 60;
	}

	public class Light : Behaviour
	{
		public Color color { get; set; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float pitch { get; set; } = 1;
		public float volume { get; set; } = 1;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// Nothing plays, so isPlaying stays true until Stop or Pause, whereas in Unity it turns
		/// false once a non-looping clip ends.
		/// </summary>
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
		public void Pause() => isPlaying = false;
	}

	public class Animation : Behaviour
	{
		internal string playing;
		/// <summary>
		/// Always true here; Unity's Animation.Play returns false when no clip of that name is on
		/// the component.
		/// </summary>
		public bool Play(string animation) { playing = animation; return true; }
	}

	public class ParticleSystem : Component
	{
		internal bool isPlaying, cleared;
		public void Play() { isPlaying = true; cleared = false; }
		public void Stop() => isPlaying = false;
		public void Clear() => cleared = true;
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public Material material { get; set; } = new Material();
	}
}
