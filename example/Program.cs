/*
 * The start. Unity, which loads these scripts, cannot be had here, so this program does the host's
 * part and no more: it builds one scene with the real classes the way a scene file holds them
 * (objects, components, field values), plays frames with Player, feeds input and prints what the
 * scripts did. Scenes: level (default), sample, equipment.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

static class Program
{
	static int Main(string[] args)
	{
		string scene = args.Length > 0 ? args[0] : "level";
		if (scene == "level") Level();
		else if (scene == "sample") SampleScreen();
		else if (scene == "equipment") Equipment();
		else { Console.Error.WriteLine("usage: Example [level|sample|equipment]"); return 1; }
		return 0;
	}

	static GameObject Make(string name, float x, float y)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}

	/// <summary>Level 1: three boxes report to Engine001, which opens the exit at the third.</summary>
	static void Level()
	{
		GameObject cam = Make("Main Camera", 0, 0);
		cam.transform.position = new Vector3(0, 0, -10);
		cam.AddComponent<Camera>();
		Make("ExtraManager", 0, 0).AddComponent<ExtraManager>();

		GameObject exitObject = Make("Exit", 6, 3);
		exitObject.AddComponent<Animator>();
		exitObject.AddComponent<AudioSource>();
		exitObject.AddComponent<BoxCollider2D>();
		Exit exit = exitObject.AddComponent<Exit>();

		Engine001 engine = Make("Engine", 0, 4).AddComponent<Engine001>();
		engine.exit = exit;

		Button001[] boxes = new Button001[3];
		for (int i = 0; i < 3; i++)
		{
			GameObject box = Make("Box" + (i + 1), -4 + 4 * i, 0);
			box.AddComponent<AudioSource>();
			box.AddComponent<BoxCollider2D>();
			boxes[i] = box.AddComponent<Button001>();
			boxes[i].boxNumber = i + 1;
			boxes[i].engine = engine;
			boxes[i].light = Make("Light" + (i + 1), -4 + 4 * i, 1);
			boxes[i].light.SetActive(false);
		}
		Player.Step();

		foreach (Button001 box in boxes)
		{
			Player.Press(Camera.main.WorldToScreenPoint(box.transform.position));
			Player.Step();
			Player.Release();
			Player.Step();
			Console.WriteLine("tapped " + box.name + ": light " + (box.light.activeSelf ? "on" : "off")
				+ ", exit " + (exit.GetComponent<Animator>().GetBool("open") ? "open" : "closed"));
		}
	}

	/// <summary>The ad sample screen: Start, a few buttons, then the back key.</summary>
	static void SampleScreen()
	{
		new GameObject("Sample").AddComponent<Sample>();
		Player.Step();
		Click(0);	// Show FullScreen
		Click(5);	// Make Icon visible on/off, four times
		Click(5);
		Click(5);
		Click(5);
		Click(24);	// Get AdsIcon
		Click(25);	// Tap, drawn once an ad arrived
		Player.Key(KeyCode.Escape, true);
		Player.Step();
		Player.Key(KeyCode.Escape, false);
		Player.Step();
	}

	/// <summary>Clicks the button of the given row of Sample's column (rows start at GUI y 110, 60 apart).</summary>
	static void Click(int row)
	{
		Player.Press(new Vector2(Screen.width / 2, Screen.height - (130 + 60 * row)));
		Player.Step();
		Player.Release();
		Player.Step();
	}

	/// <summary>NGUI's inventory example: a database, equipment with attachment points, EquipItems,
	/// EquipRandomItem and two slots.</summary>
	static void Equipment()
	{
		InvDatabase db = new GameObject("Database").AddComponent<InvDatabase>();
		db.items.Add(Item(1, "Sword", InvBaseItem.Slot.Weapon));
		db.items.Add(Item(2, "Axe", InvBaseItem.Slot.Weapon));
		db.items.Add(Item(3, "Buckler", InvBaseItem.Slot.Shield));

		GameObject hero = Make("Hero", 0, 0);
		InvEquipment equipment = hero.AddComponent<InvEquipment>();
		Point(hero, "RightHand", InvBaseItem.Slot.Weapon);
		Point(hero, "LeftHand", InvBaseItem.Slot.Shield);
		hero.AddComponent<EquipItems>().itemIDs = new int[] { 1, 3, 9 };

		GameObject button = Make("Random Item", 0, -3);
		button.AddComponent<EquipRandomItem>().equipment = equipment;

		UIItemStorage bag = Make("Bag", 3, 0).AddComponent<UIItemStorage>();
		bag.Replace(0, new InvGameItem(4, Item(4, "Mace", InvBaseItem.Slot.Weapon)));
		UIStorageSlot bagSlot = Make("Bag Slot 0", 3, 0).AddComponent<UIStorageSlot>();
		bagSlot.storage = bag;
		UIEquipmentSlot weaponSlot = Make("Weapon Slot", -3, 0).AddComponent<UIEquipmentSlot>();
		weaponSlot.equipment = equipment;
		weaponSlot.slot = InvBaseItem.Slot.Weapon;

		Player.Step();
		Show("EquipItems 1, 3, 9", equipment, bag);
		button.SendMessage("OnClick");
		Show("random item clicked", equipment, bag);
		bagSlot.SendMessage("OnClick");
		weaponSlot.SendMessage("OnClick");
		bagSlot.SendMessage("OnClick");
		Show("bag slot, weapon slot, bag slot clicked", equipment, bag);
	}

	static InvBaseItem Item(int id, string name, InvBaseItem.Slot slot)
	{
		InvBaseItem item = new InvBaseItem();
		item.id = id;
		item.name = name;
		item.slot = slot;
		item.minItemLevel = 1;
		item.maxItemLevel = 10;
		item.attachment = new GameObject(name + " model");
		return item;
	}

	static void Point(GameObject owner, string name, InvBaseItem.Slot slot)
	{
		GameObject point = Make(name, 0, 0);
		point.transform.parent = owner.transform;
		point.AddComponent<InvAttachmentPoint>().slot = slot;
	}

	static void Show(string step, InvEquipment equipment, UIItemStorage bag)
	{
		Console.WriteLine(step + ":");
		foreach (InvBaseItem.Slot slot in new InvBaseItem.Slot[] { InvBaseItem.Slot.Weapon, InvBaseItem.Slot.Shield })
		{
			InvGameItem item = equipment.GetItem(slot);
			string attached = "";
			foreach (InvAttachmentPoint point in equipment.GetComponentsInChildren<InvAttachmentPoint>())
				if (point.slot == slot && point.transform.childCount > 0) attached = point.transform.GetChild(0).name;
			Console.WriteLine("  " + slot + ": " + (item != null ? item.baseItem.name + " level " + item.itemLevel : "empty")
				+ (attached != "" ? ", attached " + attached : ""));
		}
		InvGameItem inBag = bag.GetItem(0);
		Console.WriteLine("  bag slot 0: " + (inBag != null ? inBag.baseItem.name : "empty"));
	}
}
