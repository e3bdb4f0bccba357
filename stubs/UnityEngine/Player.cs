// Stands in for Unity's engine (UnityEngine.dll); this is not Unity's code.
// The host's side: Player runs frames and feeds input; Input, Time and the device keyboard as the scripts see them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum KeyCode { Escape = 27, RightArrow = 275, LeftArrow = 276 }

	public static class Player
	{
		class Invocation { public MonoBehaviour target; public string method; public double due; }

		static List<Invocation> invocations = new List<Invocation>();
		static Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();

		// Input fed since the last Step.
		static Vector3 mouse, acceleration;
		static bool held, pressed, released;
		static HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysReleased = new HashSet<KeyCode>();

		public static void Press (Vector2 screenPoint) { mouse = screenPoint; held = true; pressed = true; }
		public static void Move (Vector2 screenPoint) { mouse = screenPoint; }
		public static void Release () { held = false; released = true; }
		public static void Tilt (Vector3 acceleration) { Player.acceleration = acceleration; }
		public static void Key (KeyCode key, bool down) { if (down) keys.Add(key); else if (keys.Remove(key)) keysReleased.Add(key); }

		// Fills the open device keyboard and marks it done (it closes).
		public static void Type (string text)
		{
			TouchScreenKeyboard k = TouchScreenKeyboard.open;
			if (k == null) return;
			k.text = text;
			k.done = true;
			TouchScreenKeyboard.open = null;
		}

		// One frame: time, input (the Down/Up edges hold for this frame only), Awake, Start, FixedUpdate, Update,
		// due invokes, LateUpdate, OnGUI.
		public static void Step (float deltaTime = 0.02f)
		{
			Time.delta = deltaTime;
			Time.now += deltaTime;

			Input.mouse = mouse;
			Input.acceleration = acceleration;
			Input.held = held;
			Input.pressed = pressed;
			Input.released = released;
			Input.keys = new HashSet<KeyCode>(keys);
			Input.keysReleased = keysReleased;
			pressed = released = false;
			keysReleased = new HashSet<KeyCode>();

			// Awake and Start may activate or add objects: repeat until nothing is left to wake or start.
			for (bool again = true; again; )
			{
				again = false;
				foreach (MonoBehaviour b in Scripts())
				{
					if (b.dead || b.awoken || !b.owner.activeInHierarchy) continue;
					b.awoken = true;
					again = true;
					Call(b, "Awake");
				}
				foreach (MonoBehaviour b in Scripts())
				{
					if (b.started || !b.Running()) continue;
					b.started = true;
					again = true;
					Call(b, "Start");
				}
			}

			Phase("FixedUpdate");
			Phase("Update");
			foreach (Invocation i in invocations.Where(i => i.due <= Time.now + 1e-5).OrderBy(i => i.due).ToList())
			{
				invocations.Remove(i);
				if (i.target.dead) continue;
				if (Methods(i.target.GetType(), i.method).Any(m => m.GetParameters().Length == 0)) Call(i.target, i.method);
				else Debug.LogError("Trying to Invoke method: " + i.target.GetType().Name + "." + i.method + " couldn't be called.");
			}
			Phase("LateUpdate");
			Phase("OnGUI");
		}

		// Steps of 0.02 s until that much game time has passed.
		public static void Run (float seconds)
		{
			double end = Time.now + seconds - 1e-5;
			while (Time.now < end) Step();
		}

		// Empties the scene (without calling scripts) and clears time, input, pending invokes and the keyboard.
		public static void Reset ()
		{
			foreach (Object o in Object.live) o.dead = true;
			Object.live.Clear();
			invocations.Clear();
			Time.now = 0;
			Time.delta = 0f;
			mouse = acceleration = Input.mouse = Input.acceleration = Vector3.zero;
			held = pressed = released = Input.held = Input.pressed = Input.released = false;
			keys.Clear();
			keysReleased.Clear();
			Input.keys.Clear();
			Input.keysReleased.Clear();
			TouchScreenKeyboard.open = null;
		}

		static List<MonoBehaviour> Scripts () { return Object.live.OfType<MonoBehaviour>().ToList(); }

		// On scripts started, enabled and active, in creation order; ones destroyed or stopped meanwhile are skipped.
		static void Phase (string message)
		{
			foreach (MonoBehaviour b in Scripts()) if (b.started && b.Running()) Call(b, message);
		}

		internal static void Schedule (MonoBehaviour target, string method, float time)
		{
			invocations.Add(new Invocation { target = target, method = method, due = Time.now + time });
		}

		// The scripts in the object and its children that run now (for OnDisable when they stop).
		internal static List<MonoBehaviour> Running (GameObject go)
		{
			return go.GetComponentsInChildren<MonoBehaviour>(true).Where(b => b.Running()).ToList();
		}

		internal static void Disabled (List<MonoBehaviour> wereRunning)
		{
			foreach (MonoBehaviour b in wereRunning) if (!b.Running()) Call(b, "OnDisable");
		}

		// Methods of that name with at most one parameter, any visibility, declared in the type or a base
		// (the most derived of each signature), cached per type.
		internal static MethodInfo[] Methods (Type type, string name)
		{
			MethodInfo[] found;
			if (methods.TryGetValue((type, name), out found)) return found;
			List<MethodInfo> list = new List<MethodInfo>();
			HashSet<string> signatures = new HashSet<string>();
			for (Type t = type; t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					ParameterInfo[] p = m.GetParameters();
					if (m.Name == name && p.Length <= 1 && !m.IsGenericMethodDefinition && signatures.Add(p.Length == 0 ? "" : p[0].ParameterType.FullName)) list.Add(m);
				}
			}
			return methods[(type, name)] = list.ToArray();
		}

		// The parameterless method of that name, if any.
		internal static void Call (MonoBehaviour b, string name)
		{
			foreach (MethodInfo m in Methods(b.GetType(), name))
				if (m.GetParameters().Length == 0) { Call(b, m, null); return; }
		}

		// Exceptions reach the caller unwrapped.
		internal static void Call (MonoBehaviour b, MethodInfo m, object[] args)
		{
			m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public sealed class Input
	{
		internal static Vector3 mouse;
		internal static bool held, pressed, released;
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysReleased = new HashSet<KeyCode>();

		public static Vector3 mousePosition { get { return mouse; } }
		public static Vector3 acceleration { get; internal set; }

		public static bool GetMouseButtonDown (int button) { return button == 0 && pressed; }
		public static bool GetMouseButton (int button) { return button == 0 && held; }
		public static bool GetMouseButtonUp (int button) { return button == 0 && released; }
		public static bool GetKey (KeyCode key) { return keys.Contains(key); }
		public static bool GetKeyUp (KeyCode key) { return keysReleased.Contains(key); }
	}

	public sealed class Time
	{
		internal static double now;
		internal static float delta;

		public static float time { get { return (float)now; } }
		public static float deltaTime { get { return delta; } }
		public static float fixedDeltaTime { get { return 0.02f; } }
	}

	// The device keyboard: Open shows it; the host's Player.Type fills it.
	public sealed class TouchScreenKeyboard
	{
		internal static TouchScreenKeyboard open;

		public string text { get; set; }
		public bool done { get; internal set; }

		public static TouchScreenKeyboard Open (string text)
		{
			open = new TouchScreenKeyboard { text = text };
			return open;
		}
	}
}
