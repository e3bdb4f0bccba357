// Stands in for Unity's engine (UnityEngine.dll); this is not Unity's code.
// Components: Component, Behaviour, MonoBehaviour, Transform, renderers, audio, Animator, the orthographic Camera.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }

		public AudioSource audio { get { return owner.GetComponent<AudioSource>(); } }
		public Camera camera { get { return owner.GetComponent<Camera>(); } }
		public Collider2D collider2D { get { return owner.GetComponent<Collider2D>(); } }
		public Rigidbody2D rigidbody2D { get { return owner.GetComponent<Rigidbody2D>(); } }
		public Renderer renderer { get { return owner.GetComponent<Renderer>(); } }

		public T GetComponent<T> () where T : Component { return owner.GetComponent<T>(); }
		public T GetComponentInChildren<T> () where T : Component { return owner.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T> () where T : Component { return owner.GetComponentsInChildren<T>(); }

		public void SendMessage (string methodName) { owner.SendMessage(methodName); }
		public void SendMessage (string methodName, object value) { owner.SendMessage(methodName, value); }
		public void SendMessage (string methodName, SendMessageOptions options) { owner.SendMessage(methodName, options); }
		public void SendMessageUpwards (string methodName, SendMessageOptions options) { owner.SendMessageUpwards(methodName, options); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		// Disabling a running script calls its OnDisable.
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				// Turning a script back on calls no OnEnable in this stub, unlike Unity, which
				// calls OnEnable when a script on an active object becomes enabled.
				if (value == isEnabled) return;
				bool running = Running();
				isEnabled = value;
				if (running) Player.Call((MonoBehaviour)this, "OnDisable");
			}
		}

		// A script that has awoken, is enabled and whose object is active in the hierarchy.
		internal bool Running ()
		{
			MonoBehaviour b = this as MonoBehaviour;
			return b != null && b.awoken && isEnabled && !dead && owner.activeInHierarchy;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		// Calls the method (any visibility) after that much game time, in the due-invokes phase of a Step.
		public void Invoke (string methodName, float time) { Player.Schedule(this, methodName, time); }

		public static void print (object message) { Debug.Log(message); }
	}

	// World pose: position = parent.position + parent.rotation * Scale(parent.lossyScale, localPosition).
	public class Transform : Component
	{
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * Vector3.Scale(parentTransform.lossyScale, localPosition); }
			set { localPosition = parentTransform == null ? value : Vector3.Divide(Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position), parentTransform.lossyScale); }
		}

		public Quaternion rotation { get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; } }
		public Vector3 lossyScale { get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); } }

		// Keeps the world pose; the child goes last. An object that stops being active gets OnDisable.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (ReferenceEquals(value, parentTransform)) return;
				for (Transform t = value; t != null; t = t.parentTransform) if (ReferenceEquals(t, this)) return;
				List<MonoBehaviour> running = Player.Running(owner);
				Vector3 p = position, s = lossyScale;
				Quaternion r = rotation;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				localRotation = value == null ? r : Quaternion.Inverse(value.rotation) * r;
				localScale = value == null ? s : Vector3.Divide(s, value.lossyScale);
				position = p;
				Player.Disabled(running);
			}
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children[index]; }

		// In local space.
		public void Rotate (Vector3 eulerAngles) { localRotation = localRotation * Quaternion.Euler(eulerAngles); }
		public void Rotate (float xAngle, float yAngle, float zAngle) { Rotate(new Vector3(xAngle, yAngle, zAngle)); }

		// Along the object's own axes.
		public void Translate (Vector3 translation) { position = position + rotation * translation; }
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
	}

	public sealed class SpriteRenderer : Renderer
	{
		public Color color { get; set; } = Color.white;
	}

	public sealed class ParticleSystem : Component
	{
	}

	public sealed class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		/// <summary>
		/// isPlaying stays true here until Stop is called, unlike Unity, where it turns false once
		/// a clip that does not loop has finished.
		/// </summary>
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	// Keeps parameters and the current state; no state machine runs.
	public sealed class Animator : Behaviour
	{
		Dictionary<string, object> parameters = new Dictionary<string, object>();
		string state = "";

		/// <summary>
		/// A trigger stays set here because no transition ever uses it up, unlike Unity, whose
		/// Animator resets a trigger when a transition consumes it.
		/// </summary>
		public void SetTrigger (string name) { parameters[name] = true; }
		public void SetBool (string name, bool value) { parameters[name] = value; }
		public bool GetBool (string name) { object v; return parameters.TryGetValue(name, out v) && v is bool && (bool)v; }
		public void SetInteger (string name, int value) { parameters[name] = value; }
		public int GetInteger (string name) { object v; return parameters.TryGetValue(name, out v) && v is int ? (int)v : 0; }
		public void Play (string stateName) { state = stateName; }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layerIndex) { return new AnimatorStateInfo(state); }
	}

	public struct AnimatorStateInfo
	{
		string state;

		internal AnimatorStateInfo (string state) { this.state = state; }

		public bool IsName (string name) { return name == state; }
	}

	// Orthographic, looking down +z from its transform's position; pixels of Screen.width x Screen.height.
	public sealed class Camera : Behaviour
	{
		public float orthographicSize { get; set; } = 5f;
		public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);

		// The first enabled Camera on an active object.
		public static Camera main
		{
			get
			{
				// Any enabled camera qualifies in this stub, whatever its tag, unlike Unity, whose
				// Camera.main only returns a camera tagged MainCamera.
				foreach (Object o in live)
				{
					Camera c = o as Camera;
					if (c != null && c.enabled && c.owner.activeInHierarchy) return c;
				}
				return null;
			}
		}

		float PixelsPerUnit { get { return rect.height * Screen.height / (2f * orthographicSize); } }

		public Vector3 WorldToScreenPoint (Vector3 position)
		{
			Vector3 eye = transform.position;
			float ppu = PixelsPerUnit;
			return new Vector3(
				(rect.x + rect.width / 2f) * Screen.width + (position.x - eye.x) * ppu,
				(rect.y + rect.height / 2f) * Screen.height + (position.y - eye.y) * ppu,
				position.z - eye.z);
		}

		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			Vector3 eye = transform.position;
			float ppu = PixelsPerUnit;
			return new Vector3(
				eye.x + (position.x - (rect.x + rect.width / 2f) * Screen.width) / ppu,
				eye.y + (position.y - (rect.y + rect.height / 2f) * Screen.height) / ppu,
				position.z + eye.z);
		}
	}
}
