/*
 * Unit tests for levels 21 to 32. Each test builds a level's objects by hand on the shared Scene
 * and wires their fields together. It then drives the level with taps, item uses, drags, tilts and
 * simulated time, and asserts on the exit and on object state. The Exit is made in the
 * constructor, and xUnit creates a new instance for each test, so every test gets its own exit.
 * Off and On work as a pair: Off starts an object with its sprite and collider disabled, and On
 * reads back whether the level has enabled the collider.
 */
using UnityEngine;
using Xunit;

public class Levels21To32Tests : Scene
{
	Exit exit;

	public Levels21To32Tests() { exit = MakeExit(); }

	// Sprite and collider off until the level turns them on.
	static GameObject Off(string name, float x, float y)
	{
		GameObject go = Obj(name, x, y);
		go.AddComponent<BoxCollider2D>().enabled = false;
		go.GetComponent<SpriteRenderer>().enabled = false;
		return go;
	}

	/// <summary>
	/// Reads only the collider, not the sprite or whether the object is active.
	/// </summary>
	static bool On(GameObject go) { return go.GetComponent<BoxCollider2D>().enabled; }

	[Fact]
	public void Level21_BellBurstsTurnTheClock()
	{
		Clock021 clock = Obj("Clock", 0, 3).AddComponent<Clock021>();
		clock.clockHand = Obj("Hand", 0, 0, clock.gameObject);
		Bell021 bell = Add<Bell021>("Bell");
		// Password "21" with a bellTime of one second; the taps below are grouped by pauses longer
		// than that second.
		bell.password = "21"; bell.bellTime = 1; bell.clock = clock; bell.exit = exit;
		Player.Step();
		GameObject b = bell.gameObject;
		Tap(b); Tap(b);
		Use(Item("peen"), b);
		// One tap, a 1.5 s pause, two taps, then a 1.1 s pause; both pauses exceed bellTime.
		Tap(b); Player.Run(1.5f); Tap(b); Tap(b);
		Player.Run(1.1f);
		// Precision 0 compares whole degrees; eulerAngles lies in 0..360, so a hand turned to -30
		// degrees reads 330.
		Assert.Equal(330, clock.clockHand.transform.localRotation.eulerAngles.z, 0);
		Assert.False(Opened(exit));
		Tap(b);
		Assert.True(Opened(exit));
	}

	[Fact]
	public void Level22_SwordCutsEveryTentacle()
	{
		octopus022 o = Obj("Octopus").AddComponent<octopus022>();
		o.head = Obj("Head", 0, 2, o.gameObject); o.exit = exit; o.tentacles = Obj("Tentacles"); o.items = Obj("Items");
		Tentacle022[] t = { Add<Tentacle022>("T0", -1, 0, o.tentacles), Add<Tentacle022>("T1", 1, 0, o.tentacles) };
		foreach (Tentacle022 x in t) { x.octopus = o; x.items = o.items; }
		Player.Step();
		Entity sword = Item("sword");
		Use(sword, t[0].gameObject);
		Tap(exit.gameObject);
		Assert.False(Opened(exit));
		Use(sword, t[1].gameObject);
		Player.Run(1.1f);
		// The head, placed at local y 2, is expected at -3.5 once 1.1 s have passed after the last
		// cut.
		Assert.Equal(-3.5f, o.head.transform.localPosition.y, 3);
		Tap(exit.gameObject);
		Assert.True(Opened(exit));
	}

	[Fact]
	public void Level23_EachRatClearsItsOwnGarbage()
	{
		Level023 level = Obj("Level").AddComponent<Level023>();
		level.exit = exit; level.trash = Obj("Trash");
		Garbage023[] g = { Add<Garbage023>("Meet1", -2, 0, level.trash), Add<Garbage023>("Cheese1", 0, 0, level.trash), Add<Garbage023>("Bag1", 2, 0, level.trash) };
		Player.Step();
		Entity[] rats = { Item("RatBlack"), Item("RatRed"), Item("RatWhite") };
		for (int i = 0; i < 3; i++)
		{
			g[i].level = level;
			// Garbage i belongs to rats[i], so rats[(i + 1) % 3] is always a wrong rat. For
			// example, Meet1 first gets RatRed and stays, then RatBlack clears it.
			Use(rats[(i + 1) % 3], g[i].gameObject);
			Assert.True(g[i].gameObject.activeSelf);
			Tap(exit.gameObject);
			Assert.False(Opened(exit));
			Use(rats[i], g[i].gameObject);
			Assert.False(g[i].gameObject.activeSelf);
		}
		Tap(exit.gameObject);
		Assert.True(Opened(exit));
	}

	[Fact]
	public void Level24_PistolLeavesTheRequiredBottles()
	{
		Bottles024 bs = Obj("Bottles").AddComponent<Bottles024>();
		bs.exit = exit; bs.requiredBottles = new[] { 1, 1, 0, 0, 0 };
		bs.boxOpened = Obj("Box", 0, 3).AddComponent<TweenPosition>();
		bs.boxOpened.to = new Vector3(0, 4, 0);
		GameObject[] b = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			// "001"[i] followed by i gives the names Bottle_00, Bottle_01 and Bottle_12.
			Bottle024 x = Add<Bottle024>("Bottle_" + "001"[i] + i, 2 * i - 2, 0, bs.gameObject);
			x.bottles = bs; b[i] = x.gameObject;
			b[i].AddComponent<Rigidbody2D>().isKinematic = true;
		}
		Trash024 trash = Add<Trash024>("Trash", 0, -3);
		Player.Step();
		Entity pistol = Item("Pistol");
		// A shot before loadGun must leave the bottle kinematic.
		Use(pistol, b[2]);
		Assert.True(b[2].rigidbody2D.isKinematic);
		bs.loadGun();
		foreach (int i in new[] { 2, 0, 1 }) Use(pistol, b[i]);
		// SendMessage invokes the trash's OnTriggerEnter2D by name with bottle 2's collider, and
		// the bottle is expected to vanish at once.
		trash.SendMessage("OnTriggerEnter2D", b[2].collider2D);
		Assert.False(b[2].activeSelf);
		// 2.1 s later bottle 2 must be back, active and kinematic, with the exit still shut.
		Player.Run(2.1f);
		Assert.True(b[2].activeSelf && b[2].rigidbody2D.isKinematic);
		Assert.False(Opened(exit));
		// A further shot at bottle 0 opens the exit, and within one second the box reaches the y
		// of 4 set on its tween.
		Use(pistol, b[0]);
		Assert.True(Opened(exit));
		Player.Run(1);
		Assert.Equal(4, bs.boxOpened.transform.localPosition.y, 3);
	}

	[Fact]
	public void Level25_RightCoversShowTheKeys()
	{
		Barrels025 ctrl = Obj("Barrels").AddComponent<Barrels025>();
		(ctrl.keyGroup = Obj("Keys")).SetActive(false);
		ctrl.barrels = new GameObject[3]; ctrl.covers = new GameObject[3]; ctrl.coversPlaced = new GameObject[3];
		Entity[] c = new Entity[3];
		for (int i = 0; i < 3; i++)
		{
			Barrel025 r = Add<Barrel025>("Barrel" + i, 2 * i - 2, 1);
			r.barrels = ctrl; r.index = i; ctrl.barrels[i] = r.gameObject;
			ctrl.coversPlaced[i] = Obj("Placed" + i, 0, 0, ctrl.gameObject);
			ctrl.coversPlaced[i].SetActive(false);
			ctrl.covers[i] = (c[i] = Item("Cover" + i)).gameObject;
		}
		Player.Step();
		GameObject[] b = ctrl.barrels;
		// Every cover goes on a wrong barrel, so all three are placed but the keys stay hidden.
		Use(c[1], b[0]); Use(c[0], b[1]); Use(c[2], b[2]);
		Assert.False(c[1].IsInInventory || ctrl.keyGroup.activeSelf);
		// Tapping a covered barrel gives its cover back; b[0] held c[1].
		Tap(b[0]); Tap(b[1]);
		Assert.True(c[1].IsInInventory && !ctrl.coversPlaced[1].activeSelf);
		Use(c[0], b[0]); Use(c[1], b[1]);
		Assert.True(ctrl.keyGroup.activeSelf);
		// Once the keys show, a tap no longer returns a cover.
		Tap(b[0]);
		Assert.False(c[0].IsInInventory);
	}

	[Fact]
	public void Level26_StackCheckedOnContact()
	{
		string[] n = { "black", "red2", "red", "yellow", "blue" };
		// Five named objects in a column at x -1, from black at y -2 up to blue at y 2.
		for (int i = 0; i < 5; i++) Obj(n[i], -1, i - 2);
		Level26Controller c = Obj("Ground").AddComponent<Level26Controller>();
		c.CollizzionName = "ball";
		Player.Step();
		GameObject ball = Obj("ball");
		// SendMessage calls OnCollisionEnter2D by name; with the column untouched, the ball's
		// contact leaves the exit shut.
		c.SendMessage("OnCollisionEnter2D", new Collision2D(ball));
		Assert.False(Opened(exit));
		// With black moved to x 1, a contact from an object named box rather than CollizzionName
		// still opens nothing.
		GameObject.Find("black").transform.localPosition = new Vector3(1, -2, 0);
		c.SendMessage("OnCollisionEnter2D", new Collision2D(Obj("box")));
		Assert.False(Opened(exit));
		c.SendMessage("OnCollisionEnter2D", new Collision2D(ball));
		Assert.True(Opened(exit));
	}

	[Fact]
	public void Level28_CompassBearingsInOrder()
	{
		GameObject open = Obj("Opened", 0, 3);
		Level028 level = Obj("Level").AddComponent<Level028>();
		level.arrow = Obj("Arrow", 0, 0, open);
		level.openedCompassAnimator = open.GetComponent<Animator>();
		open.SetActive(false);
		Level028ClosedCompass c = Add<Level028ClosedCompass>("Closed");
		c.openedCompassEvents = open.AddComponent<ObjectEvents>();
		c.openedCompassAnimator = level.openedCompassAnimator; c.level = level;
		Player.Step();
		Animator a = c.GetComponent<Animator>();
		// In each of four rounds the first tap sets Shake, which the test clears by hand, and a
		// second tap before doShake sets neither Shake nor Hide.
		for (int i = 0; i < 4; i++)
		{
			Tap(c.gameObject);
			Assert.True(a.GetBool("Shake"));
			a.SetBool("Shake", false);
			Tap(c.gameObject);
			Assert.False(a.GetBool("Shake") || a.GetBool("Hide"));
			c.doShake();
		}
		// After four rounds Hide is set, and showOpened is then called directly.
		Assert.True(a.GetBool("Hide"));
		c.showOpened();
		// A tilt of 1 g toward half the bearing d points the needle at d.
		foreach (float d in new float[] { 90, 270, 180, 45, 225, 5, 135, 315, 90 })
		{
			// The exit must stay shut before each of the nine bearings, opening only after the
			// final 90.
			Assert.False(Opened(exit));
			// For d = 90, h = pi/4 and the tilt is about (0.707, 0.707, 0).
			float h = d * Mathf.PI / 360;
			Player.Tilt(new Vector3(Mathf.Sin(h), Mathf.Cos(h), 0));
			Player.Step();
		}
		Assert.True(Opened(exit));
	}

	[Fact]
	public void Level29_PumpsWithTheHoseFreeTheBox()
	{
		HoseListener029 hose = Add<HoseListener029>("hose", -3, 0);
		hose.GetComponent<SpriteRenderer>().enabled = false;
		GameObject water = Obj("water", 0, -2.1f), cover = Obj("box_cover_1", 3, 0), open = Off("box_cover_3", 3, 0);
		BoxListener029 box = Add<BoxListener029>("box", 3, 0);
		box.collider2D.enabled = false;
		(box.key = Off("Key", 3, 2)).SetActive(false);
		GameObject handle = Add<HandleListenerLevel029>("Handle", 0, 2).gameObject;
		Player.Step();
		Tap(handle);
		// The first handle tap, before showHose, already plays the handle's sound.
		Assert.True(handle.audio.isPlaying);
		hose.showHose();
		for (int i = 0; i < 6; i++) { Tap(box.gameObject); Tap(handle); }
		Assert.True(cover.GetComponent<SpriteRenderer>().enabled);
		Player.Run(0.5f);
		// The water starts at y -2.1 and is expected 1.2 lower, at -3.3, half a second after the
		// sixth pump.
		Assert.Equal(-3.3f, water.transform.localPosition.y, 3);
		Tap(box.gameObject);
		Assert.False(cover.GetComponent<SpriteRenderer>().enabled);
		Assert.True(open.GetComponent<SpriteRenderer>().enabled && box.key.activeSelf && On(box.key));
	}

	[Fact]
	public void Level30_PlacedLettersSpellThePassword()
	{
		Level030 level = Obj("Level").AddComponent<Level030>();
		level.targetPassword = "AB"; level.isFlagsActive = true;
		// The target positions and the places are on the same two objects, P0 at (-1, 1) and P1 at
		// (1, 1).
		GameObject[] p = level.targetPositions = new[] { Obj("P0", -1, 1), Obj("P1", 1, 1) };
		level.places = new[] { p[0].AddComponent<Level030LetterPlace>(), p[1].AddComponent<Level030LetterPlace>() };
		Level030Letter a = Add<Level030Letter>("A", -2, -2), b = Add<Level030Letter>("B", 2, -2);
		a.ch = "A"; b.ch = "B"; a.level = b.level = level;
		Player.Step();
		Vector3 s = a.transform.position, p0 = p[0].transform.position, p1 = p[1].transform.position;
		// A dropped 0.3 to the right of P1 is expected back at its start s.
		Drag(a.gameObject, p1 + new Vector3(0.3f, 0, 0));
		Assert.Equal(s, a.transform.position);
		// B dropped 0.1 off P0 in both x and y snaps exactly onto P0.
		Drag(b.gameObject, p0 + new Vector3(0.1f, 0.1f, 0));
		Assert.Equal(p0, b.transform.position);
		// P0 now holds B, so A returns to its start.
		Drag(a.gameObject, p0);
		Assert.Equal(s, a.transform.position);
		// Moving B to P1 frees P0, and with only B placed the exit stays shut.
		Drag(b.gameObject, p1);
		Assert.False(Opened(exit));
		Drag(a.gameObject, p0);
		Assert.True(Opened(exit));
	}

	[Fact]
	public void Level31_WaterHeldLevelFor15Seconds()
	{
		Level031Wheel w = Add<Level031Wheel>("Wheel");
		w.water = Obj("Water", 0, -3);
		w.levelAnimator = Obj("Level").GetComponent<Animator>();
		Player.Step();
		Vector2 c = At(w.gameObject);
		// The finger starts 20 units right of the wheel's centre, at angle 0, which is where Hold
		// keeps it while the water is on target.
		Press(c + new Vector2(20, 0));
		Hold(w, c, 0, 10);
		// A one-second steer to 0.13 takes the water off level. The exit then stays shut through
		// 14.5 s back at 0 and opens within 2.2 s more, so the excursion must restart the count.
		Hold(w, c, 0.13f, 1);
		Hold(w, c, 0, 14.5f);
		Assert.False(Opened(exit));
		Hold(w, c, 0, 2.2f);
		Assert.True(w.levelAnimator.GetBool("HideWheel") && Opened(exit));
	}

	// Turns the wheel each frame as a player does, steering the water's rotation z to target.
	static void Hold(Level031Wheel w, Vector2 c, float target, float seconds)
	{
		// 0.02 s per frame, so 10 s is about 500 steps.
		for (float t = 0; t < seconds; t += 0.02f)
		{
			// localRotation.z is the quaternion component, not degrees. The error times 23 is
			// clamped to ±0.9 so Asin stays defined. For example, an error of 0.01 gives
			// 2·asin(0.23) ≈ 0.46 rad, and no error gives angle 0.
			float u = 2 * (float)System.Math.Asin(Mathf.Clamp(23 * (target - w.water.transform.localRotation.z), -0.9f, 0.9f));
			Player.Move(c + 20 * new Vector2(Mathf.Cos(u), Mathf.Sin(u)));
			Player.Step();
		}
	}

	[Fact]
	public void Level32_LocksLeverAndCells()
	{
		// These are created by name only; the test keeps no reference to them.
		Obj("DoorAudio"); Obj("cell2"); Obj("lock1cell1");
		RemoveLock032 lk = Add<RemoveLock032>("Lock", -3, 0);
		lk.collider2D.enabled = false;
		GameObject hole = lk.hole = Off("Hole", -3, -3);
		Add<ShowBox2d032>("Box", -3, 2).lock1 = lk.gameObject;
		CellListener032 cell = Add<CellListener032>("Cell");
		cell.lock1 = lk.gameObject; cell.key = Off("Key", 0, 2);
		LeverListener032 lever = Add<LeverListener032>("Lever", 3, 0);
		lever.GetComponent<SpriteRenderer>().enabled = false;
		lever.hole = hole; lever.cell = Obj("LeverCell", 3, 2); lever.EntityClover = Off("Clover", 3, -2);
		Player.Step();
		// Before the lock is removed, tapping the cell leaves the key's collider off.
		Tap(cell.gameObject);
		Assert.False(On(cell.key));
		Tap(GameObject.Find("Box"));
		Assert.True(On(lk.gameObject));
		// removeLock is called directly; 0.3 s later the hole is on and the lock off.
		lk.removeLock();
		Player.Run(0.3f);
		Assert.True(On(hole) && !On(lk.gameObject));
		Tap(cell.gameObject);
		Assert.True(On(cell.key));
		// showLever turns the hole off until showHole turns it back on.
		lever.showLever();
		Assert.False(On(hole));
		Tap(lever.gameObject);
		Player.Run(1.1f);
		// The lever's cell, placed at y 2, is expected at -1 after 1.1 s, with the lever gone and
		// the clover on.
		Assert.Equal(-1, lever.cell.transform.localPosition.y, 3);
		Assert.True(!lever.gameObject.activeSelf && On(lever.EntityClover));
		lever.showHole();
		Assert.True(On(hole));
		// A second lock with four cells ends the level: the exit is shut at 1.9 s and open by 3.1
		// s, with cell4 at y 3.
		RemoveLock032 last = Add<RemoveLock032>("Last", 5, -3);
		last.cell1 = Obj("C1"); last.cell2 = Obj("C2"); last.cell3 = Obj("C3"); last.cell4 = Obj("C4");
		last.removeLock();
		Player.Run(1.9f);
		Assert.False(Opened(exit));
		Player.Run(1.2f);
		Assert.True(Opened(exit));
		Assert.Equal(3, last.cell4.transform.localPosition.y, 3);
	}
}
