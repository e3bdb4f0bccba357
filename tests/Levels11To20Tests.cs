using UnityEngine;
using Xunit;

public class Levels11To20Tests : Scene
{
	/// <summary>
	/// Makes a named object and deactivates it at once, for parts that a level is expected to
	/// reveal.
	/// </summary>
	static GameObject Off(string name) { GameObject go = Obj(name); go.SetActive(false); return go; }

	// Circles go's centre from 20 px right of it, 30 degrees a step (steps < 0: clockwise).
	static void Turn(GameObject go, int steps)
	{
		// Screen point of the object's centre. The press starts 20 px to its right, so each 30
		// degree move stays on a 20 px circle.
		Vector2 c = At(go);
		Press(c + new Vector2(20, 0));
		for (int i = 1; i <= Mathf.Abs(steps); i++)
		{
			// The sign of steps sets the direction. For steps = -3 the angles are -30, -60 and
			// -90, so the pointer ends 20 px below the centre. Each position gets its own Step so
			// the script sees every increment.
			Player.Move(c + (Vector2)(Quaternion.Euler(0, 0, 30 * i * steps / Mathf.Abs(steps)) * new Vector3(20, 0, 0)));
			Player.Step();
		}
		Release();
	}

	[Fact]
	public void Level11_ScrewsTurnedOutSlideTheWall()
	{
		Wall011 wall = Obj("Wall").AddComponent<Wall011>();
		wall.gameObject.AddComponent<TweenPosition>().to = new Vector3(0, 1, 0);
		wall.items = Obj("Items");
		wall.screwAmount = 2;
		wall.screws = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			Screw011 s = Add<Screw011>("Screw" + i, 4 * i - 2, 2);
			s.requiredRotation = 90;
			s.wall = wall;
			s.gameObject.AddComponent<Rigidbody2D>().isKinematic = true;
			// The screws start without working colliders; screwColliderEnable below is called by
			// hand to switch them on.
			s.collider2D.enabled = false;
			wall.screws[i] = s.gameObject;
		}
		Player.Step();
		wall.screwColliderEnable();
		GameObject s0 = wall.screws[0];
		// Three clockwise steps (90 degrees) are expected to leave the screw's rotation at 0.
		Turn(s0, -3);
		Assert.Equal(0, s0.transform.localRotation.eulerAngles.z);
		// Six counter-clockwise steps turn 180 degrees and four turn 120, each past the required
		// 90.
		Turn(s0, 6);
		Turn(wall.screws[1], 4);
		// The items sound must start between 0.4 and 0.6 s after the last screw is out.
		Player.Run(0.4f);
		Assert.False(wall.items.audio.isPlaying);
		Player.Run(0.2f);
		Assert.True(wall.items.audio.isPlaying);
		Assert.True(wall.transform.localPosition.y > 0);
	}

	[Fact]
	public void Level12_BlocksPlacedOpenExit()
	{
		Blocks012 blocks = Obj("Blocks").AddComponent<Blocks012>();
		blocks.exit = MakeExit();
		blocks.items = blocks.GetComponent<Animator>();
		Collider2D a = Obj("A", 0, 0, blocks.gameObject).AddComponent<BoxCollider2D>();
		Collider2D b = Obj("B", 2, 0, blocks.gameObject).AddComponent<BoxCollider2D>();
		Player.Step();
		// A disabled block collider stands for a placed block; "escape" is expected only once both
		// are off.
		a.enabled = false;
		blocks.onBlockPlace();
		Assert.False(blocks.items.GetBool("escape"));
		b.enabled = false;
		blocks.onBlockPlace();
		Assert.True(blocks.items.GetBool("escape"));
		blocks.openExit();
		Assert.True(Opened(blocks.exit));
	}

	[Fact]
	public void Level13_AllDressSlotsFilledComplete()
	{
		Level013 level = Obj("Level").AddComponent<Level013>();
		level.exit = MakeExit();
		level.dressPlaced = Obj("Dressed");
		Collider2D suit = Obj("suit_dressed", 0, 0, level.dressPlaced).AddComponent<BoxCollider2D>();
		Collider2D hat = Obj("hat", 2, 0, level.dressPlaced).AddComponent<BoxCollider2D>();
		// The hat is switched off before the first Step and again below. Because "complete" stays
		// false after the suit alone, the test expects the level to have turned the hat back on in
		// between.
		hat.enabled = false;
		Player.Step();
		suit.enabled = false;
		level.onSuitPlace();
		Assert.False(suit.enabled);
		level.OnDressPlace();
		Assert.False(level.GetComponent<Animator>().GetBool("complete"));
		hat.enabled = false;
		level.OnDressPlace();
		Assert.True(level.GetComponent<Animator>().GetBool("complete"));
		level.openExit();
		Assert.True(Opened(level.exit));
	}

	[Fact]
	public void Level14_JoysticksPushItemsTwoFinishedOpenExit()
	{
		Level014 level = Obj("Level").AddComponent<Level014>();
		level.exit = MakeExit();
		Joystick014[] js = new Joystick014[2];
		for (int i = 0; i < 2; i++)
		{
			js[i] = Add<Joystick014>("Joy" + i);
			js[i].level = level;
			js[i].animator = js[i].GetComponent<Animator>();
			js[i].item = Obj("Item" + i);
			js[i].item.AddComponent<Rigidbody2D>().isKinematic = true;
		}
		Player.Step();
		GameObject item = js[0].item;
		Vector2 c = At(js[0].gameObject);
		Press(c);
		// The finger stays on the joystick and moves 100 px right. Two steps let the script see
		// the press and then the move, and push the item rightwards.
		Player.Move(c + new Vector2(100, 0));
		Player.Step(); Player.Step();
		Assert.True(item.rigidbody2D.velocity.x > 0);
		float z = item.transform.localRotation.eulerAngles.z;
		Player.Move(c + new Vector2(0, 100));
		Player.Step(); Player.Step();
		// Adding 360 before the modulo keeps the difference in [0, 360), so a turn from 350 to 80
		// degrees still reads 90.
		Assert.Equal(90, (item.transform.localRotation.eulerAngles.z - z + 360) % 360, 1);
		Release();
		js[0].OnFinished();
		// Finishing a joystick is expected to make its item kinematic again.
		Assert.True(item.rigidbody2D.isKinematic);
		js[1].OnFinished();
		// The exit must open between 0.9 and 1.1 s after both joysticks finish.
		Player.Run(0.9f);
		Assert.False(Opened(level.exit));
		Player.Run(0.2f);
		Assert.True(Opened(level.exit));
	}

	[Fact]
	public void Level15_MonitorsSwappedIntoPlaceOpenExit()
	{
		Level015 level = Obj("Level").AddComponent<Level015>();
		level.exit = MakeExit();
		level.cellsObject = Obj("Cells");
		GameObject[] m = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			m[i] = Add<monitor015>("oscillograph" + i, 0, 0, Obj("cell" + i, 4 * i - 2, 0, level.cellsObject)).gameObject;
			// Each monitor sits just in front of its cell (local z -0.1). OverlapPoint returns the
			// collider with the smallest z first, so a tap or drag picks the monitor, not the
			// cell.
			m[i].transform.localPosition = new Vector3(0, 0, -0.1f);
			m[i].GetComponent<monitor015>().level = level;
			m[i].AddComponent<DragListener>().isTouch = true;
		}
		Player.Step();
		// Dropping a monitor away from every cell is expected to send it back to its cell.
		Drag(m[0], new Vector3(0, 3, 0));
		Assert.Equal(new Vector3(0, 0, -0.1f), m[0].transform.localPosition);
		// Dropping onto the other monitor swaps the two. After half a second they are expected at
		// each other's cells, x = 2 and x = -2.
		Drag(m[0], m[1].transform.position);
		Player.Run(0.5f);
		Assert.Equal(new Vector3(2, 0, -0.1f), m[0].transform.position);
		Assert.Equal(new Vector3(-2, 0, -0.1f), m[1].transform.position);
		Assert.False(Opened(level.exit));
		Drag(m[1], m[0].transform.position);
		Assert.True(Opened(level.exit));
		Assert.False(m[0].collider2D.enabled);
	}

	[Fact]
	public void Level16_RopeTiedWheelsTurnedBoxShowsKey()
	{
		Level016 level = Obj("Level").AddComponent<Level016>();
		Box016 box = Add<Box016>("Box");
		GameObject bx = box.gameObject;
		box.key = Off("Key");
		bx.SetActive(false);
		level.box = bx;
		Hole016 hole = Add<Hole016>("Hole", 0, -2);
		hole.shovel = Item("Shovel");
		hole.rope = Add<Entity>("Rope", -3, -2);
		hole.cover = Off("Cover");
		hole.ropeOnScene = Off("RopeOnScene");
		hole.ropePlaced_0 = Off("Rope0");
		hole.ropePlaced_1 = Off("Rope1");
		Wheel016[] w = new Wheel016[2];
		for (int i = 0; i < 2; i++)
		{
			w[i] = Add<Wheel016>("Wheel" + i, 4 * i - 2, 3);
			w[i].level = level;
			w[i].ropePlaced1 = hole.ropePlaced_1;
			w[i].box = bx;
			w[i].number = i;
		}
		hole.wheel = w[0].gameObject;
		GameObject h = hole.gameObject;
		Player.Step();
		Use(hole.shovel, h);
		Assert.False(hole.cover.activeSelf);
		Tap(hole.rope.gameObject);
		// The shovel is used twice, before and after the rope is taken, so the rope can be placed
		// in the dug hole.
		Use(hole.shovel, h);
		Use(hole.rope, h);
		Assert.True(hole.ropeOnScene.activeSelf);
		// A drag that ends short of the wheel is not expected to show either placed rope.
		Drag(h, hole.transform.position + new Vector3(0, 1, 0));
		Assert.False(hole.ropePlaced_0.activeSelf);
		Drag(h, w[0].transform.position);
		Assert.True(hole.ropePlaced_1.activeSelf);
		Tap(w[0].gameObject);
		// Two taps on wheel 0 alone must not show the box; the box appears only after wheel 1 is
		// turned as well.
		Tap(w[0].gameObject);
		Assert.False(bx.activeSelf);
		Tap(w[1].gameObject);
		Tap(bx);
		Assert.True(Opened(box));
		// showKey is sent directly; the box's reveal step is otherwise not reached in this scene.
		box.SendMessage("showKey");
		Assert.True(box.key.activeSelf);
	}

	[Fact]
	public void Level17_CoconutMilkToTheManOpensExit()
	{
		Level017 level = Obj("Level").AddComponent<Level017>();
		level.gameObject.AddComponent<ShakeListener>();
		level.soundBreack = level.audio;
		level.coconuts = new[] { Obj("C0"), Obj("C1") };
		CoconutSand017 sand = Add<CoconutSand017>("Sand", 0, 2);
		sand.gameObject.SetActive(false);
		sand.level = level;
		sand.items = Obj("Items");
		Entity broken = Add<Entity>("CoconutBroken");
		broken.gameObject.SetActive(false);
		level.coconutSand = sand.gameObject;
		sand.coconutBrocken = level.coconutBrocken = broken.gameObject;
		Milk017 milk = Add<Milk017>("Bottle", 3, 0);
		milk.milk = new[] { Off("M0"), Off("M1") };
		Entity bottle = milk.gameObject.AddComponent<Entity>();
		// The bottle cannot be picked up by a tap, so the first taps on it must leave it out of
		// the inventory.
		bottle.clickToPickUp = false;
		Man017 man = Add<Man017>("Man", 5, -2);
		man.exit = MakeExit();
		man.level = level;
		man.man0 = Obj("Man0");
		man.man1 = Off("Man1");
		Entity hammer = Item("Hammer");
		Player.Step();
		// Each round fills one milk part: two shakes bring a coconut, the hammer breaks it on the
		// sand, and the broken coconut is picked up and used on the bottle.
		for (int i = 0; i < 2; i++)
		{
			Tap(milk.gameObject);
			Assert.False(bottle.IsInInventory);
			Shake();
			Shake();
			Use(hammer, sand.gameObject);
			Tap(broken.gameObject);
			Use(broken, milk.gameObject);
		}
		// With both milk parts filled, tapping the bottle is expected to take it, so it can be
		// given to the man.
		Tap(milk.gameObject);
		Use(bottle, man.gameObject);
		Tap(man.exit.gameObject);
		Assert.True(Opened(man.exit));
	}

	[Fact]
	public void Level18_RightFlagsOnBarrelsOpenExit()
	{
		Level018 level = Obj("Level").AddComponent<Level018>();
		level.isFlagsActive = true;
		level.elementsAnimator = level.GetComponent<Animator>();
		Exit exit = MakeExit();
		GameObject b0 = Obj("B0", 2, 2), b1 = Obj("B1", 4, 2);
		level.targetPositions = new[] { b0, b1 };
		level.barrels = new[] { b0.AddComponent<Barrel>(), b1.AddComponent<Barrel>() };
		Flag[] f = new Flag[3];
		for (int i = 0; i < 3; i++)
		{
			f[i] = Add<Flag>("Flag" + i, 2 * i - 4, -2);
			f[i].level = level;
			// Flag 1 is the only wrong flag, so it should never stay on a barrel.
			f[i].isRightFlag = i != 1;
			f[i].initialPosition = f[i].transform.localPosition;
		}
		Player.Step();
		Drag(f[1].gameObject, Vector3.zero);
		Assert.Equal(f[1].initialPosition, f[1].transform.localPosition);
		// A flag dropped 0.3 units off the barrel's centre is expected to snap exactly onto it.
		Drag(f[0].gameObject, b0.transform.position + new Vector3(0.3f, 0, 0));
		Assert.Equal(b0.transform.position, f[0].transform.position);
		Drag(f[1].gameObject, b1.transform.position);
		// Barrel 1 already holds the wrong flag, so the right flag 2 is expected to bounce back to
		// its start.
		Drag(f[2].gameObject, b1.transform.position);
		Assert.Equal(f[2].initialPosition, f[2].transform.localPosition);
		Assert.False(level.elementsAnimator.GetBool("PlayFinalAnimation"));
		Drag(f[1].gameObject, Vector3.zero);
		Drag(f[2].gameObject, b1.transform.position);
		Assert.True(level.elementsAnimator.GetBool("PlayFinalAnimation"));
		// The exit must be open 0.6 s after the final animation flag is set.
		Player.Run(0.6f);
		Assert.True(Opened(exit));
	}

	[Fact]
	public void Level19_RifleMadeAndUsedOnLock()
	{
		Ground019 ground = Add<Ground019>("Ground", 0, -2);
		Cork019 cork = Add<Cork019>("Cork", 2, 0);
		cork.collider2D.enabled = false;
		ground.cork = cork.gameObject;
		cork.ground = ground;
		Entity powder = Add<Entity>("Gunpowder", -2, 0);
		powder.gameObject.SetActive(false);
		cork.gunpowder = powder.gameObject;
		Rifle019 rifle = Add<Rifle019>("Rifle", 4, 0);
		Entity gun = rifle.gameObject.AddComponent<Entity>();
		gun.clickToPickUp = false;
		// The rifle's inventory pick-up is locked, and taps are not expected to take it until it
		// has powder.
		rifle.gameObject.AddComponent<PickUpInventory>().isLocked = true;
		Lock019 lk = Add<Lock019>("Lock", 5, -2);
		lk.exit = MakeExit();
		Entity rag = Item("Rag"), bullets = Item("Bullets"), stick = Item("Stick");
		Player.Step();
		Use(rag, ground.gameObject);
		Tap(cork.gameObject);
		Tap(powder.gameObject);
		Use(bullets, rifle.gameObject);
		Use(stick, rifle.gameObject);
		Tap(rifle.gameObject);
		Assert.False(gun.IsInInventory);
		Use(powder, rifle.gameObject);
		Tap(rifle.gameObject);
		Assert.True(gun.IsInInventory);
		Use(gun, lk.gameObject);
		Tap(lk.exit.gameObject);
		Assert.True(Opened(lk.exit));
	}

	[Fact]
	public void Level20_ShakesPlayMugsKeyOpensChest()
	{
		Level020 level = Obj("Level").AddComponent<Level020>();
		level.gameObject.AddComponent<ShakeListener>();
		TweenPosition[] m = new TweenPosition[3];
		for (int i = 0; i < 3; i++) (m[i] = Obj("Mug" + i).AddComponent<TweenPosition>()).to = new Vector3(0, 1, 0);
		level.mug1 = m[0];
		level.mug2 = m[1];
		level.mug3 = m[2];
		Lock020 lk = Add<Lock020>("Lock", 2, 0);
		lk.chestLock = Obj("ChestLock");
		lk.chestUnlock = Off("ChestUnlock");
		lk.key2 = Off("Key2");
		Entity key1 = Item("key1");
		Player.Step();
		// The mugs are expected to rise one per shake in the order 0, 2, 1, and each must still be
		// at y = 0 before its shake.
		foreach (int i in new[] { 0, 2, 1 })
		{
			Assert.Equal(0, m[i].transform.localPosition.y);
			Shake();
			Assert.True(m[i].transform.localPosition.y > 0);
		}
		Use(key1, lk.gameObject);
		Assert.True(lk.chestUnlock.activeSelf);
		Assert.True(lk.key2.activeSelf);
	}
}
