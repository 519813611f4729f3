// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Transform, Behaviour, MonoBehaviour): objects in one scene, their components, tags, layers,
// the transform hierarchy, messages, Find, Instantiate and Destroy. Engine.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName = "";
		public virtual string name { get => objectName; set => objectName = value; }

		static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
		public static implicit operator bool(Object exists) => Alive(exists);
		public static bool operator ==(Object a, Object b) => Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object other ? this == other : o == null && !Alive(this);
		public override int GetHashCode() => base.GetHashCode();

		public static void Destroy(Object obj) => Engine.Destroy(obj);
		public static void Destroy(Object obj, float t) => Engine.DestroyLater(obj, t);

		/// <summary>Clones a GameObject (or a component's object) with its children into the scene.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var src = original is Component c ? c.gameObject : (GameObject)original;
			var map = new Dictionary<Object, Object>();
			var pairs = new List<(Component from, Component to)>();
			var clone = CloneTree(src, null, map, pairs);
			clone.name = src.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach (var (from, to) in pairs)
			{
				// Every instance field is copied, private and non-serialized ones too, where Unity
				// copies only serialized fields; an array or list field is shared with the
				// original rather than copied as Unity does, so changing it through one object
				// changes it for both.
				for (var t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
					foreach (var f in t.GetFields(System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
					{
						var v = f.GetValue(from);
						f.SetValue(to, v is Object o && map.TryGetValue(o, out var m) ? m : v);
					}
				if (from is Behaviour b) ((Behaviour)to).enabled = b.enabled;
			}
			foreach (var (_, to) in pairs) Engine.Awaken(to);
			return original is Component ? map[original] : clone;
		}

		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map, List<(Component, Component)> pairs)
		{
			var go = new GameObject(src.name) { tag = src.tag, layer = src.layer };
			map[src] = go;
			map[src.transform] = go.transform;
			go.transform.SetLocal(parent, src.transform.localPosition, src.transform.localRotation, src.transform.localScale);
			foreach (var c in src.components.Where(c => !(c is Transform)))
			{
				var n = (Component)Activator.CreateInstance(c.GetType());
				go.Attach(n);
				map[c] = n;
				pairs.Add((c, n));
			}
			foreach (var child in src.transform.children.ToList()) CloneTree(child.gameObject, go.transform, map, pairs);
			return go;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag { get; set; } = "Untagged";
		public int layer;
		internal bool prefab;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Engine.scene.Add(this);
		}

		internal void Attach(Component c) { c.gameObject = this; components.Add(c); }

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			Attach(c);
			Engine.Awaken(c);
			return c;
		}

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c));
		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

		public Animation animation => GetComponent<Animation>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Light light => GetComponent<Light>();
		public ParticleSystem particleSystem => GetComponent<ParticleSystem>();
		public Renderer renderer => GetComponent<Renderer>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		/// <summary>Calls the method on every component that has it; an IEnumerator result runs as a coroutine.</summary>
		public void SendMessage(string methodName) => Send(methodName, null);
		public void SendMessage(string methodName, object value) => Send(methodName, new[] { value });

		void Send(string methodName, object[] args)
		{
			foreach (var c in components.ToList())
				if (!c.destroyed) Engine.Call(c, methodName, args);
		}

		public static GameObject Find(string name) => Engine.Live.FirstOrDefault(g => g.name == name);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Live.Where(g => g.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
	}

	public class Transform : Component
	{
		Vector3 localPos;
		Quaternion localRot = Quaternion.identity;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get => localPos; set => localPos = value; }
		public Quaternion localRotation { get => localRot; set => localRot = value; }
		public Vector3 localScale { get; set; } = Vector3.one;
		public Vector3 localEulerAngles { get => localRot.eulerAngles; set => localRot = Quaternion.Euler(value); }

		public Vector3 position
		{
			get => parentTransform == null ? localPos : parentTransform.position + parentTransform.rotation * Vector3.Scale(parentTransform.localScale, localPos);
			set
			{
				if (parentTransform == null) { localPos = value; return; }
				var p = Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
				var s = parentTransform.localScale;
				localPos = new Vector3(p.x / s.x, p.y / s.y, p.z / s.z);
			}
		}

		public Quaternion rotation
		{
			get => parentTransform == null ? localRot : parentTransform.rotation * localRot;
			set => localRot = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
		}

		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }

		/// <summary>Keeps the world position and rotation, as Unity does.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				var p = position;
				var r = rotation;
				// localScale stays as it was, so the world scale changes under a scaled parent,
				// whereas Unity also adjusts localScale to keep the world scale.
				SetLocal(value, localPos, localRot, localScale);
				position = p;
				rotation = r;
			}
		}

		internal void SetLocal(Transform newParent, Vector3 pos, Quaternion rot, Vector3 scale)
		{
			parentTransform?.children.Remove(this);
			parentTransform = newParent;
			newParent?.children.Add(this);
			localPos = pos;
			localRot = rot;
			localScale = scale;
		}

		public void Translate(Vector3 translation) => position = position + rotation * translation;
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool started, awoken;

		public bool enabled
		{
			get => isEnabled;
			set
			{
				bool turnedOn = value && !isEnabled;
				isEnabled = value;
				// Turning a behaviour off sends no OnDisable here, unlike Unity; only turning it
				// on once it has awoken sends OnEnable.
				if (turnedOn && awoken) Engine.Call(this, "OnEnable", null);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
		public void StartCoroutine_Auto(IEnumerator routine) => Engine.StartCoroutine(this, routine);
		/// <summary>As in Unity, stops only the coroutines started by name, and none is started by name here.</summary>
		public void StopCoroutine(string methodName) { }
		public void StopCoroutine(IEnumerator routine) => Engine.StopCoroutines(this, routine);
		public void StopAllCoroutines() => Engine.StopCoroutines(this, null);
		public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.invokes.Add(new Engine.Invoke { owner = this, method = methodName, next = Time.time + time, rate = repeatRate });
		public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(i => i.owner == this && i.method == methodName);
		public static void print(object message) => Debug.Log(message);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
