/*
 * Builds objects the way a level's scene holds them and plays them as a person would, through the
 * engine stand-in's Player: taps and drags at the objects' screen points, shakes, typed codes.
 */
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Scene : IDisposable
{
	/// <summary>Each test starts on an empty scene with a camera at (0, 0, -10) and the touch input.</summary>
	protected Scene()
	{
		Player.Reset();
		GameObject cam = new GameObject("Main Camera");
		cam.transform.position = new Vector3(0, 0, -10);
		cam.AddComponent<Camera>();
		Obj("ExtraManager").AddComponent<ExtraManager>();
	}

	public void Dispose() { Player.Reset(); }

	/// <summary>An object at (x, y) under parent, with a sprite, a sound and an animator as most scene objects have.</summary>
	protected static GameObject Obj(string name, float x = 0, float y = 0, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		if (parent) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, 0);
		go.AddComponent<SpriteRenderer>();
		go.AddComponent<AudioSource>();
		go.AddComponent<Animator>();
		return go;
	}

	/// <summary>An object that takes touches (a box collider) with the script T on it.</summary>
	protected static T Add<T>(string name, float x = 0, float y = 0, GameObject parent = null) where T : Component
	{
		GameObject go = Obj(name, x, y, parent);
		go.AddComponent<BoxCollider2D>();
		return go.AddComponent<T>();
	}

	protected static Exit MakeExit() { return Add<Exit>("Exit", 7, 3); }

	protected static bool Opened(Component c) { return c.GetComponent<Animator>().GetBool("open"); }

	protected static Vector2 At(GameObject go) { return Camera.main.WorldToScreenPoint(go.transform.position); }

	protected static void Tap(GameObject go) { Press(At(go)); Release(); }

	protected static void Press(Vector2 p) { Player.Press(p); Player.Step(); }

	protected static void Release() { Player.Release(); Player.Step(); }

	/// <summary>Presses on from, moves the finger to the world point to in steps, and releases there.</summary>
	protected static void Drag(GameObject from, Vector3 to, int steps = 4)
	{
		Vector2 a = At(from), b = Camera.main.WorldToScreenPoint(to);
		Press(a);
		for (int i = 1; i <= steps; i++) { Player.Move(a + (b - a) * ((float)i / steps)); Player.Step(); }
		Release();
	}

	/// <summary>Picks the entity up into the scene's "Inventory" object (made when missing).</summary>
	protected static Entity Item(string name)
	{
		if (!GameObject.Find("Inventory")) new GameObject("Inventory").transform.position = new Vector3(-6, -4, 0);
		Entity e = Add<Entity>(name);
		e.PickUp();
		return e;
	}

	/// <summary>Drags an inventory item from its slot onto target and lets go there.</summary>
	protected static void Use(Entity item, GameObject target) { Drag(item.gameObject, target.transform.position); }

	/// <summary>Gives k the scene's keyboard button, top left, which takes touches.</summary>
	protected static void KeyButton(KeyboardEngine k) { (k.keyboardButton = Obj("KeyButton", -7, 3)).AddComponent<BoxCollider2D>(); }

	/// <summary>Taps k's keyboard button and types code on the keyboard it opens.</summary>
	protected static void Code(KeyboardEngine k, string code) { Tap(k.keyboardButton); Player.Type(code); Player.Step(); }

	protected static void Shake() { Player.Tilt(new Vector3(0, 0, -3)); Player.Step(); Player.Tilt(new Vector3(0, 0, -1)); Player.Step(); }
}
