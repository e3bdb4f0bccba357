/*
 * Unit tests for levels 38 to 49. Each test makes its own exit, wires a level by hand, drives it
 * with taps, drags, swipes, shakes or direct calls, and asserts on the exit and on object state.
 * Grid builds the sliding-cell boards of levels 45 to 47 through reflection and dynamic binding,
 * so one helper serves three unrelated cell and piece types. Swipe gives those boards slightly
 * slanted drags. Level42 builds the setup shared by both level 42 tests and ends with Player.Step.
 */
using UnityEngine;
using Xunit;

public class Levels38To49Tests : Scene
{
	/// <summary>Cells in rows of cols, two units apart, linked to their neighbours and set on the level as cell01..; a piece P named names[i] on each named cell.</summary>
	static C[] Grid<C, P>(Component level, int cols, params string[] names) where C : Component where P : Component
	{
		C[] c = new C[names.Length];
		for (int i = 0; i < c.Length; i++)
		{
			// Cell i sits at column i % cols and row i / cols, two units apart starting from (-2,
			// 2); with cols 3, i = 4 lands at (0, 0).
			c[i] = Obj("cell" + i, 2 * (i % cols) - 2, 2 - 2 * (i / cols)).AddComponent<C>();
			// The level type needs a public field cell0N for each N from 1, since GetField finds
			// public fields only.
			level.GetType().GetField("cell0" + (i + 1)).SetValue(level, c[i]);
		}
		for (int i = 0; i < c.Length; i++)
		{
			// dynamic is used because C is known only to be a Component; each cell type must have
			// cellUp, cellDown, cellLeft, cellRight and item.
			dynamic d = c[i];
			// Neighbours are linked only where they exist: none up on the first row, none down on
			// the last, none across a row edge, and a short last row still links up.
			if (i >= cols) d.cellUp = (dynamic)c[i - cols];
			if (i + cols < c.Length) d.cellDown = (dynamic)c[i + cols];
			if (i % cols > 0) d.cellLeft = (dynamic)c[i - 1];
			if (i % cols < cols - 1) d.cellRight = (dynamic)c[i + 1];
			// A null name leaves an empty cell with item unset.
			if (names[i] == null) continue;
			P p = Add<P>(names[i], c[i].transform.position.x, c[i].transform.position.y);
			dynamic dp = p;
			dp.level = (dynamic)level;
			dp.cell = d;
			// The piece's own AudioSource serves as both sounds.
			dp.soundClick = dp.soundMove = p.audio;
			d.item = p.gameObject;
		}
		return c;
	}

	/// <summary>A finger's swipe is never quite straight (exactly 0 or 180 degrees move nothing in levels 46 and 47).</summary>
	static void Swipe(GameObject go, float dx, float dy) { Drag(go, go.transform.position + new Vector3(dx, dy + 0.2f, 0)); }

	[Fact]
	public void Level38_CodeHidesPanelsAndOpensExit()
	{
		Exit exit = MakeExit();
		GameObject go = Obj("Level");
		KeyboardEngine keyboard = go.AddComponent<KeyboardEngine>();
		keyboard.password = "4711";
		KeyButton(keyboard);
		Level038 level = go.AddComponent<Level038>();
		level.exit = exit;
		level.panels = Obj("Panels");
		Player.Step();
		// Typing the password hides the panels and opens the exit.
		Code(keyboard, "4711");
		Assert.False(level.panels.activeSelf);
		Assert.True(Opened(exit));
	}

	[Fact]
	public void Level39_OnlyRequiredGearsPlacedThenTurnAndOpen()
	{
		Exit exit = MakeExit();
		Gears039 gears = Obj("Gears").AddComponent<Gears039>();
		gears.exit = exit;
		Gear039 a = Add<Gear039>("gear", -2, 0, gears.gameObject), b = Add<Gear039>("gearBig01", 2, 0, gears.gameObject);
		Entity ga = Item("gearA"), gb = Item("gearB");
		a.requiredGear = ga;
		b.requiredGear = gb;
		a.renderer.enabled = b.renderer.enabled = false;
		Player.Step();
		// The wrong gear on a leaves a hidden and gb still in the inventory.
		Use(gb, a.gameObject);
		Assert.False(a.renderer.enabled);
		Assert.True(gb.IsInInventory);
		Use(ga, a.gameObject);
		Use(gb, b.gameObject);
		Assert.False(ga.IsInInventory);
		// A placed gear's collider turns off.
		Assert.False(a.collider2D.enabled);
		Player.Run(0.9f);
		Assert.False(Opened(exit));
		// The angles are read 0.9 s after placing, while the exit is still shut.
		float za = a.transform.rotation.eulerAngles.z, zb = b.transform.rotation.eulerAngles.z;
		Player.Run(0.2f);
		// Over the next 0.2 s gear a turns +10 degrees and gear b -5 degrees, turning opposite
		// ways and b half as far, and the exit opens within that window.
		Assert.Equal(za + 10, a.transform.rotation.eulerAngles.z, 2);
		Assert.Equal(zb - 5, b.transform.rotation.eulerAngles.z, 2);
		Assert.True(Opened(exit));
	}

	[Fact]
	public void Level40_SecondLampOpensExitCheeseColliderOff()
	{
		Exit exit = MakeExit();
		Level040 level = Obj("Level").AddComponent<Level040>();
		level.exit = exit;
		Cheese040 cheese = Obj("Cheese").AddComponent<Cheese040>();
		PolygonCollider2D c = cheese.gameObject.AddComponent<PolygonCollider2D>();
		Player.Step();
		level.turnOnLamp();
		Assert.False(Opened(exit));
		level.turnOnLamp();
		Assert.True(Opened(exit));
		cheese.disableCollider();
		Assert.False(c.enabled);
	}

	/// <summary>Level 42: two hidden parts under placedItems (ItemListener), each with a flying part of its name held in front.</summary>
	static Level042 Level42(Exit exit, out Item042[] items)
	{
		Level042 level = Obj("Level").AddComponent<Level042>();
		level.gameObject.AddComponent<ShakeListener>();
		level.exit = exit;
		level.shadow = Obj("Shadow");
		level.placedItems = Obj("Placed");
		items = new Item042[2];
		level.flyingItems = new InteractionItem[2];
		for (int i = 0; i < 2; i++)
		{
			// Placed parts sit at x -3 and 0 under placedItems, hidden until placed.
			items[i] = Add<Item042>("part" + i, 3 * i - 3, 0, level.placedItems);
			items[i].level = level;
			items[i].moveBy = new Vector3(0, 1, 0);
			items[i].gameObject.AddComponent<ItemListener>();
			items[i].renderer.enabled = false;
			// Each flying part shares its placed part's name and x but sits at y 3 and z -1,
			// active and touchable.
			InteractionItem fly = level.flyingItems[i] = Add<InteractionItem>("part" + i);
			fly.transform.position = new Vector3(3 * i - 3, 3, -1);
			fly.isActive = true;
			fly.gameObject.AddComponent<DragListener>().isTouch = true;
		}
		Player.Step();
		return level;
	}

	[Fact]
	public void Level42_ShakesTorsoOilHammerFadeAndOpen()
	{
		Exit exit = MakeExit();
		Level042 level = Level42(exit, out Item042[] items);
		// A copy is taken before any shake, so the test keeps both original references.
		InteractionItem[] fly = (InteractionItem[])level.flyingItems.Clone();
		Entity oil = Item("oil"), hammer = Item("hammer");
		Shake();
		// The first shake brings out only the first flying part.
		Assert.True(fly[0].gameObject.activeSelf);
		Assert.False(fly[1].gameObject.activeSelf);
		Shake();
		Shake();
		// GetComponent returns no live component here, so the ShakeListener is gone after the
		// third shake.
		Assert.False(level.GetComponent<ShakeListener>());
		level.placeTorso();
		for (int i = 0; i < 2; i++)
		{
			Drag(fly[i].gameObject, items[i].transform.position);
			Use(oil, items[i].gameObject);
			Use(hammer, items[i].gameObject);
		}
		Assert.True(items[0].renderer.enabled && items[1].isPlaced);
		// At 1.9 s part 0 is fading, with alpha below 1, and the exit is still shut; it opens by
		// 2.1 s.
		Player.Run(1.9f);
		Assert.True(items[0].GetComponent<SpriteRenderer>().color.a < 1);
		Assert.False(Opened(exit));
		Player.Run(0.2f);
		Assert.True(Opened(exit));
	}

	[Fact]
	public void Level42_HiddenOrUntorsoedRefuseAndHammerNeedsOil()
	{
		Level042 level = Level42(MakeExit(), out Item042[] items);
		GameObject fly = level.flyingItems[0].gameObject, item = items[0].gameObject;
		Entity oil = Item("oil"), hammer = Item("hammer");
		Shake();
		// Oil and a drop before placeTorso are refused: the flying part stays active and the
		// placed part stays hidden.
		Use(oil, item);
		Drag(fly, item.transform.position);
		Assert.True(fly.activeSelf);
		Assert.False(item.renderer.enabled);
		level.placeTorso();
		Drag(fly, item.transform.position);
		// After placeTorso the drop takes. The hammer then leaves the part at y 1, up from its
		// start at y 0, and oil afterwards brings it to 0.5.
		Use(hammer, item);
		Assert.False(fly.activeSelf);
		Assert.Equal(1f, item.transform.position.y);
		Use(oil, item);
		Assert.Equal(0.5f, item.transform.position.y);
	}

	[Fact]
	public void Level44_SecondPressOpensExitLaterBallPushed()
	{
		Exit exit = MakeExit();
		Level044 level = Obj("Level").AddComponent<Level044>();
		level.exit = exit;
		level.buttonSound = level.audio;
		BigBall044 ball = Obj("Ball").AddComponent<BigBall044>();
		Rigidbody2D body = ball.gameObject.AddComponent<Rigidbody2D>();
		ball.force = new Vector2(50, 0);
		Player.Step();
		// Two presses 0.5 s apart; the exit opens between 0.2 and 0.35 s after the second.
		level.presButton();
		Player.Run(0.5f);
		level.presButton();
		Player.Run(0.2f);
		Assert.False(Opened(exit));
		Player.Run(0.15f);
		Assert.True(Opened(exit));
		ball.addForce();
		Assert.True(body.velocity.x > 0);
	}

	[Fact]
	public void Level45_MagnetsSwipeFlipAndOpen()
	{
		Exit exit = MakeExit();
		Level045 level = Obj("Level").AddComponent<Level045>();
		// Two columns and eight cells: magnet01_b in cell 1 at (0, 2), magnet01_a in cell 2 at
		// (-2, 0), and the rest empty.
		Level045Cell[] c = Grid<Level045Cell, Level045Magnet>(level, 2, null, "magnet01_b", "magnet01_a", null, null, null, null, null);
		GameObject a = c[2].item, b = c[1].item;
		Player.Step();
		// Swiping a up moves it into cell 0, its up neighbour, and empties cell 2.
		Swipe(a, 0, 2);
		Player.Run(0.2f);
		Assert.Same(a, c[0].item);
		Assert.Null(c[2].item);
		// A straight left drag of b toward cell 0, which a now holds, leaves b in cell 1.
		Drag(b, b.transform.position + new Vector3(-2, 0, 0));
		Assert.Same(b, c[1].item);
		// A tap and checkMagnets turn a to Position 1 and open the doors; the exit follows between
		// 0.4 and 0.6 s.
		Tap(a);
		a.GetComponent<Level045Magnet>().checkMagnets();
		Assert.Equal(1, a.GetComponent<Animator>().GetInteger("Position"));
		Assert.True(level.GetComponent<Animator>().GetBool("OpenDoors"));
		Player.Run(0.4f);
		Assert.False(Opened(exit));
		Player.Run(0.2f);
		Assert.True(Opened(exit));
	}

	[Fact]
	public void Level46_NumbersSlideShowKeyAndFreeze()
	{
		Exit exit = MakeExit();
		Level046 level = Obj("Level").AddComponent<Level046>();
		level.keyAnimator = Obj("Key").GetComponent<Animator>();
		// Three by three with cell 5 empty: rows num1 num2 num3, then num4 num6 and the gap, then
		// num7 num8 num9.
		Level046Cell[] c = Grid<Level046Cell, Level046Number>(level, 3, "num1", "num2", "num3", "num4", "num6", null, "num7", "num8", "num9");
		Player.Step();
		// num6 swiped up toward the filled cell 1 does not show the key; swiped right into the
		// gap, it does.
		Swipe(c[4].item, 0, 2);
		Assert.False(level.keyAnimator.GetBool("ShowKey"));
		Swipe(c[4].item, 2, 0);
		Assert.True(level.keyAnimator.GetBool("ShowKey"));
		// num4 swiped right toward the now-empty cell 4 stays put, so the board no longer moves
		// once the key shows.
		Swipe(c[3].item, 2, 0);
		Assert.Null(c[4].item);
		level.hideWall();
		level.openTheDoor();
		Assert.True(level.GetComponent<Animator>().GetBool("HideWall"));
		Assert.True(Opened(exit));
	}

	[Fact]
	public void Level47_PiecesSlideEnableColliderAndFreeze()
	{
		Exit exit = MakeExit();
		Level047 level = Obj("Level").AddComponent<Level047>();
		level.collider = Obj("Door", 6, -3).AddComponent<BoxCollider2D>();
		level.collider.enabled = false;
		// Four columns: door01 to door04 on top, then door05, door07, a gap in cell 6, and door08.
		Level047Cell[] c = Grid<Level047Cell, Level047Part>(level, 4, "door01", "door02", "door03", "door04", "door05", "door07", null, "door08");
		Player.Step();
		// Moving door07 right into the gap enables the door collider. Swiping it back left leaves
		// cell 5 empty, so the board has frozen.
		Swipe(c[5].item, 2, 0);
		Assert.True(level.collider.enabled);
		Swipe(c[6].item, -2, 0);
		Assert.Null(c[5].item);
		level.hideWall();
		level.openTheDoor();
		Assert.True(level.GetComponent<Animator>().GetBool("HidePuzzle"));
		Assert.True(Opened(exit));
	}

	[Fact]
	public void Level48_DropShowAcornShakeListenerAndDoor()
	{
		Exit exit = MakeExit();
		Level048 level = Obj("Level").AddComponent<Level048>();
		level.groundShakeListener = Obj("Ground").AddComponent<ShakeListener>();
		level.groundShakeListener.enabled = false;
		Level048Acorn acorn = Obj("Acorn").AddComponent<Level048Acorn>();
		acorn.acornInventory = Obj("AcornHeld");
		acorn.acornInventory.AddComponent<ObjectEvents>();
		acorn.acornInventory.SetActive(false);
		Level048Tree tree = Obj("Tree").AddComponent<Level048Tree>();
		Player.Step();
		// Each step is called directly in order: drop, show the held acorn, place it, then open
		// the tree's door.
		acorn.drop();
		Assert.True(acorn.GetComponent<Animator>().GetBool("DropAcorn"));
		acorn.showInventoryAcorn();
		Assert.True(acorn.acornInventory.activeSelf);
		level.placeAcorn();
		Assert.True(level.groundShakeListener.enabled);
		tree.openDoor();
		Assert.True(Opened(exit));
	}

	[Fact]
	public void Level49_EntitiesInPlaceOpenExitOtherwiseNothing()
	{
		Exit exit = MakeExit();
		Level49FinishCheck check = Obj("Check").AddComponent<Level49FinishCheck>();
		// Entity1 at (0.5, 2) and Entity3 at (2, -2) pass the check where they stand. Only
		// Entity2, the one touchable entity, is moved, from (3, 0) to (-3, 0).
		DragListener[] e = { Add<DragListener>("Entity1", 0.5f, 2), Add<DragListener>("Entity2", 3, 0), Add<DragListener>("Entity3", 2, -2) };
		e[1].isTouch = true;
		BoxCollider2D slot = Obj("slot2", 5, -3).AddComponent<BoxCollider2D>();
		Player.Step();
		// A failing check leaves the exit shut and the colliders on.
		check.CheckFinish();
		Assert.False(Opened(exit));
		Assert.True(e[0].collider2D.enabled);
		Drag(e[1].gameObject, new Vector3(-3, 0, 0));
		check.CheckFinish();
		Assert.True(Opened(exit));
		// A passing check opens the exit and disables every entity's collider as well as slot2's.
		Assert.False(e[0].collider2D.enabled || e[1].collider2D.enabled || e[2].collider2D.enabled || slot.enabled);
	}
}
