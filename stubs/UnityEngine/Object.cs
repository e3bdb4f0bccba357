// Stands in for Unity's engine (UnityEngine.dll); this is not Unity's code.
// Objects of the scene: Object (destroyed objects compare equal to null), GameObject, messages.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

	public class Object
	{
		// Every live GameObject and component of the scene, in creation order.
		internal static List<Object> live = new List<Object>();
		internal bool dead;
		string objectName;

		// A component's name is its GameObject's.
		public string name
		{
			get { Component c = this as Component; return c != null ? c.gameObject.name : objectName; }
			set { Component c = this as Component; if (c != null) c.gameObject.name = value; else objectName = value; }
		}

		static bool IsNull (Object o) { return ReferenceEquals(o, null) || o.dead; }

		public static implicit operator bool (Object o) { return !IsNull(o); }
		public static bool operator == (Object a, Object b) { return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b); }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object other) { return (other == null || other is Object) && this == (Object)other; }
		public override int GetHashCode () { return base.GetHashCode(); }
		public override string ToString () { return name + " (" + GetType().FullName + ")"; }

		// Takes effect at once: a GameObject goes with its children and components.
		public static void Destroy (Object obj)
		{
			// Unity finishes destroying an object only after the current update loop, so code
			// there still sees it alive for the rest of the frame; this stub gives no such delay.
			if (IsNull(obj)) return;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				foreach (MonoBehaviour b in Player.Running(go)) Player.Call(b, "OnDisable");
				if (IsNull(go)) return;
				Transform parent = go.transform.parent;
				if (parent != null) parent.children.Remove(go.transform);
				Kill(go);
				return;
			}
			Component c = (Component)obj;
			Behaviour behaviour = c as Behaviour;
			if (behaviour != null && behaviour.Running()) Player.Call((MonoBehaviour)behaviour, "OnDisable");
			// No OnDestroy is called on the component or, through Kill, on a GameObject's scripts,
			// unlike Unity, which calls OnDestroy on each script it destroys.
			c.dead = true;
			c.gameObject.components.Remove(c);
			live.Remove(c);
		}

		static void Kill (GameObject go)
		{
			go.dead = true;
			live.Remove(go);
			foreach (Component c in go.components) { c.dead = true; live.Remove(c); }
			foreach (Transform child in go.transform.children) Kill(child.gameObject);
		}

		// Clones the GameObject (of a component: its GameObject) with its children and member-wise copies of
		// their components; references into the cloned hierarchy are redirected to the clones.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			Component oc = original as Component;
			GameObject source = oc != null ? oc.gameObject : (GameObject)original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copy = Clone(source, map);
			foreach (KeyValuePair<Object, Object> pair in map)
			{
				if (!(pair.Key is Component) || pair.Key is Transform) continue;
				for (Type t = pair.Key.GetType(); t != typeof(Component); t = t.BaseType)
				{
					if (t == typeof(MonoBehaviour)) continue;
					// Every instance field is copied, private ones without SerializeField
					// included, unlike Unity, which clones only serialized fields and leaves the
					// others at their defaults in the copy.
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object value = f.GetValue(pair.Key);
						Object o = value as Object;
						if (o != null && map.ContainsKey(o)) value = map[o];
						f.SetValue(pair.Value, value);
					}
				}
			}
			copy.name = source.name + "(Clone)";
			copy.transform.localPosition = position;
			copy.transform.localRotation = rotation;
			return oc != null ? map[oc] : copy;
		}

		static GameObject Clone (GameObject source, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(source.name);
			go.active = source.active;
			map[source] = go;
			map[source.transform] = go.transform;
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localRotation = source.transform.localRotation;
			go.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				map[c] = go.Add(c.GetType());
			}
			foreach (Transform child in source.transform.children)
			{
				Transform t = Clone(child.gameObject, map).transform;
				t.parentTransform = go.transform;
				go.transform.children.Add(t);
			}
			return go;
		}

		public static T FindObjectOfType<T> () where T : Object
		{
			T[] all = FindObjectsOfType<T>();
			return all.Length > 0 ? all[0] : null;
		}

		// Live GameObjects and components whose object is active in the hierarchy, in creation order.
		public static T[] FindObjectsOfType<T> () where T : Object
		{
			List<T> found = new List<T>();
			foreach (Object o in live)
			{
				T t = o as T;
				if (t == null) continue;
				GameObject go = o as GameObject ?? ((Component)o).gameObject;
				if (go.activeInHierarchy) found.Add(t);
			}
			return found.ToArray();
		}
	}

	public sealed class GameObject : Object
	{
		internal bool active = true;
		internal List<Component> components = new List<Component>();
		Transform ownTransform;

		public GameObject (string name)
		{
			this.name = name;
			live.Add(this);
			ownTransform = (Transform)Add(typeof(Transform));
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return ownTransform; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (ownTransform.parent == null || ownTransform.parent.gameObject.activeInHierarchy); } }

		// Deactivating calls OnDisable on the running behaviours that stop running.
		public void SetActive (bool value)
		{
			List<MonoBehaviour> running = Player.Running(this);
			active = value;
			Player.Disabled(running);
		}

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		// Components are made through reflection (a non-public constructor will do); required ones come first.
		public T AddComponent<T> () where T : Component { return (T)Add(typeof(T)); }

		internal Component Add (Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (Get(r.type) == null) Add(r.type);
			Component c = (Component)Activator.CreateInstance(type, true);
			c.owner = this;
			components.Add(c);
			live.Add(c);
			return c;
		}

		Component Get (Type type)
		{
			foreach (Component c in components) if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public T GetComponent<T> () where T : Component { return (T)Get(typeof(T)); }

		// Depth first, self included; objects not active in the hierarchy are skipped unless includeInactive.
		public T[] GetComponentsInChildren<T> (bool includeInactive) where T : Component
		{
			List<T> found = new List<T>();
			Collect(found, includeInactive);
			return found.ToArray();
		}

		public T[] GetComponentsInChildren<T> () where T : Component { return GetComponentsInChildren<T>(false); }

		public T GetComponentInChildren<T> () where T : Component
		{
			T[] all = GetComponentsInChildren<T>(false);
			return all.Length > 0 ? all[0] : null;
		}

		void Collect<T> (List<T> found, bool includeInactive) where T : Component
		{
			if (!includeInactive && !activeInHierarchy) return;
			foreach (Component c in components) if (c is T) found.Add((T)c);
			foreach (Transform child in ownTransform.children) child.gameObject.Collect(found, includeInactive);
		}

		// Objects active in the hierarchy only, in creation order.
		public static GameObject Find (string name)
		{
			foreach (Object o in live)
			{
				GameObject go = o as GameObject;
				// A name containing '/' is compared whole here, unlike Unity, which reads it as a
				// path through the hierarchy.
				if (go != null && go.name == name && go.activeInHierarchy) return go;
			}
			return null;
		}

		public void SendMessage (string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage (string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage (string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

		public void SendMessage (string methodName, object value, SendMessageOptions options)
		{
			if (!Deliver(methodName, value) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public void SendMessageUpwards (string methodName, SendMessageOptions options) { SendMessageUpwards(methodName, null, options); }

		// This object, then each parent.
		public void SendMessageUpwards (string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			for (Transform t = ownTransform; t != null; t = t.parent) received |= t.gameObject.Deliver(methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		// Calls every method of that name on each script of an active object; a one-parameter method gets the
		// value (the default of its type when none or unfitting).
		bool Deliver (string methodName, object value)
		{
			if (dead || !activeInHierarchy) return false;
			bool received = false;
			foreach (Component c in components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b == null || b.dead) continue;
				foreach (MethodInfo m in Player.Methods(b.GetType(), methodName))
				{
					received = true;
					ParameterInfo[] p = m.GetParameters();
					if (p.Length == 0) Player.Call(b, m, null);
					else Player.Call(b, m, new object[] { p[0].ParameterType.IsInstanceOfType(value) ? value : p[0].ParameterType.IsValueType ? Activator.CreateInstance(p[0].ParameterType) : null });
				}
			}
			return received;
		}
	}
}
