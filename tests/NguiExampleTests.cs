/*
 * NGUI's inventory example scripts in a scene like the example's: a database, a character's
 * equipment with attachment points, slots clicked as NGUI would; and a viewport camera.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test gets a fresh instance, and the base constructor first empties the scene and adds a
/// camera. Because UIItemSlot.draggedItem is static, it is cleared here as well. Without that, an
/// item still held at the end of one test, as in SlotClicksMoveItems, would carry into the next
/// test's clicks.
/// </summary>
public class NguiExampleTests : Scene
{
	const InvBaseItem.Slot W = InvBaseItem.Slot.Weapon;

	public NguiExampleTests() { UIItemSlot.draggedItem = null; }

	/// <summary>
	/// Makes each database on its own named object, so a test can make two of them by calling this
	/// twice.
	/// </summary>
	static InvDatabase Db(string name) { return new GameObject(name).AddComponent<InvDatabase>(); }

	// A base item (levels 2 to 4) with a model, listed in db when given.
	static InvBaseItem Base(InvDatabase db, int id, InvBaseItem.Slot slot)
	{
		// The model is made at (9, 9). AttachmentPointHoldsCopyOfEquippedModel expects its clone
		// at the attachment point instead, so the clone is moved and not left where the source
		// sits.
		InvBaseItem b = new InvBaseItem { id = id, name = "Item" + id, slot = slot, minItemLevel = 2, maxItemLevel = 4, attachment = Obj("Model" + id, 9, 9) };
		// Unity's bool conversion makes null false here, so Base(null, …) gives an item that no
		// database lists.
		if (db) db.items.Add(b);
		return b;
	}

	[Fact]
	public void EquipItemsEquipsEachIdAndRemovesItself()
	{
		InvDatabase db = Db("Database");
		InvBaseItem sword = Base(db, 1, W), shield = Base(db, 3, InvBaseItem.Slot.Shield);
		GameObject hero = Obj("Hero");
		hero.AddComponent<EquipItems>().itemIDs = new[] { 1, 3, 9 };
		// Console.Out is swapped for a StringWriter and restored in finally, so the warning for id
		// 9 is captured and the console comes back even if Step throws.
		TextWriter old = Console.Out;
		StringWriter w = new StringWriter();
		Console.SetOut(w);
		try { Player.Step(); } finally { Console.SetOut(old); }
		InvEquipment eq = hero.GetComponent<InvEquipment>();
		Assert.Same(sword, eq.GetItem(W).baseItem);
		InvGameItem item = eq.GetItem(InvBaseItem.Slot.Shield);
		Assert.Same(shield, item.baseItem);
		// The level falls in the base item's 2 to 4 range. Quality is compared as an int from 0 to
		// 11.
		Assert.InRange(item.itemLevel, 2, 4);
		Assert.InRange((int)item.quality, 0, 11);
		Assert.Null(hero.GetComponent<EquipItems>());
		Assert.Contains("Warning: Can't resolve the item ID of 9", w.ToString());
	}

	[Fact]
	public void EquipRandomItemFromFirstDatabase()
	{
		InvDatabase db = Db("Database");
		Base(db, 1, W);
		Base(db, 2, W);
		// Item 3 is listed only in a second database. The shield slot is still empty after 30
		// clicks, so the test expects every random pick to come from the database made first.
		Base(Db("Other"), 3, InvBaseItem.Slot.Shield);
		InvEquipment eq = Obj("Hero").AddComponent<InvEquipment>();
		EquipRandomItem button = Add<EquipRandomItem>("Random Item", 0, -3);
		button.equipment = eq;
		Player.Step();
		HashSet<InvBaseItem> seen = new HashSet<InvBaseItem>();
		// The set counts distinct base items. The test expects both weapons, ids 1 and 2, to show
		// up within 30 clicks.
		for (int i = 0; i < 30; i++)
		{
			button.SendMessage("OnClick");
			seen.Add(eq.GetItem(W).baseItem);
			Assert.InRange(eq.GetItem(W).itemLevel, 2, 4);
		}
		Assert.Equal(2, seen.Count);
		Assert.Null(eq.GetItem(InvBaseItem.Slot.Shield));
	}

	[Fact]
	public void SlotClicksMoveItems()
	{
		InvEquipment eq = Obj("Hero").AddComponent<InvEquipment>();
		InvGameItem sword = new InvGameItem(1, Base(null, 1, W)), mace = new InvGameItem(4, Base(null, 4, W));
		eq.Equip(sword);
		UIItemStorage bag = Obj("Bag", 3).AddComponent<UIItemStorage>();
		bag.Replace(0, mace);
		UIStorageSlot s0 = Add<UIStorageSlot>("Bag Slot 0", 3), s1 = Add<UIStorageSlot>("Bag Slot 1", 4);
		s0.storage = s1.storage = bag;
		// s0 keeps the default slot index, 0, which is where the mace was placed.
		s1.slot = 1;
		UIEquipmentSlot ws = Add<UIEquipmentSlot>("Weapon Slot", -3);
		ws.equipment = eq;
		ws.slot = W;
		Player.Step();
		// mace to bag slot 1; sword to slot 1, mace to the equipment; sword picked up again
		foreach (Component c in new Component[] { s0, s1, ws, s1, ws, s1 }) c.SendMessage("OnClick");
		// After the six clicks, both bag slots are empty and the sword is left in the static
		// draggedItem.
		Assert.Null(bag.GetItem(0));
		Assert.Null(bag.GetItem(1));
		Assert.Same(mace, eq.GetItem(W));
		Assert.Same(sword, UIItemSlot.draggedItem);
	}

	[Fact]
	public void AttachmentPointHoldsCopyOfEquippedModel()
	{
		// The hero is at (1, 1) and RightHand is at local (1, 2) under it, so the point sits at
		// world (2, 3). That is where the clone is expected.
		GameObject hero = Obj("Hero", 1, 1);
		InvEquipment eq = hero.AddComponent<InvEquipment>();
		InvAttachmentPoint point = Obj("RightHand", 1, 2, hero).AddComponent<InvAttachmentPoint>();
		point.slot = W;
		InvBaseItem sword = Base(null, 1, W);
		Player.Step();
		eq.Equip(new InvGameItem(1, sword));
		Transform first = point.transform.GetChild(0);
		Assert.Equal("Model1(Clone)", first.name);
		Assert.True(first.position == new Vector3(2, 3, 0));
		// Equipping a new game item with the same base item keeps the same child, so the model is
		// not rebuilt.
		eq.Equip(new InvGameItem(1, sword));
		Assert.Same(first, point.transform.GetChild(0));
		eq.Equip(new InvGameItem(2, Base(null, 2, W)));
		// Unity's overloaded == reports a destroyed object as null. This checks that the old model
		// was destroyed once a different base item was equipped.
		Assert.True(first == null);
		Assert.Equal(1, point.transform.childCount);
		Assert.Equal("Model2(Clone)", point.transform.GetChild(0).name);
	}

	[Fact]
	public void ViewportFitsCameraToMarkers()
	{
		// Made after the scene's camera, which stays Camera.main and is the source.
		GameObject ui = new GameObject("UI Camera");
		// This camera's own position plays no part in the expected rect.
		ui.transform.position = new Vector3(10, 0, -10);
		Camera cam = ui.AddComponent<Camera>();
		UIViewport v = ui.AddComponent<UIViewport>();
		v.topLeft = Obj("Top Left", -2, 1).transform;
		v.bottomRight = Obj("Bottom Right", 2, -1).transform;
		v.fullSize = 3;
		Player.Step();
		// markers at screen (304, 288) and (496, 192) of 800x480
		Assert.Equal(new Rect(0.38f, 0.4f, 0.24f, 0.2f), cam.rect);
		// The orthographic size is fullSize times the height fraction: 3 × 0.2 = 0.6.
		Assert.Equal(0.6, cam.orthographicSize, 4);
		v.bottomRight.position = new Vector3(2, -3, 0);
		Player.Step();
		// At 48 pixels per unit around the centre line at 240, y −3 maps to 96. That gives y
		// 96/480 = 0.2, height (288−96)/480 = 0.4 and size 3 × 0.4 = 1.2, so the fit is redone on
		// later steps.
		Assert.Equal(new Rect(0.38f, 0.2f, 0.24f, 0.4f), cam.rect);
		Assert.Equal(1.2, cam.orthographicSize, 4);
	}
}
