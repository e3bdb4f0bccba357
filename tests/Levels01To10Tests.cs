using System;
using UnityEngine;
using Xunit;

public class Levels01To10Tests : Scene
{
	[Fact]
	public void Level01_ThreeBoxesOpenTheExit()
	{
		Exit exit = MakeExit();
		// The engine sits at (0, 4), apart from the boxes at x = -4, 0 and 4 (i = 0, 1, 2 gives -4
		// + 4i).
		Engine001 engine = Obj("Engine", 0, 4).AddComponent<Engine001>();
		engine.exit = exit;
		Button001[] boxes = new Button001[3];
		for (int i = 0; i < 3; i++)
		{
			boxes[i] = Add<Button001>("Box" + i, -4 + 4 * i);
			boxes[i].boxNumber = i + 1;
			boxes[i].engine = engine;
			boxes[i].light = Obj("Light" + i);
			boxes[i].light.SetActive(false);
		}
		Player.Step();
		// The first box is tapped twice before the second box. The exit must still be shut after
		// three taps on only two distinct boxes, so a repeated box does not count toward opening
		// it.
		Tap(boxes[0].gameObject);
		Tap(boxes[0].gameObject);
		Tap(boxes[1].gameObject);
		Assert.True(boxes[0].light.activeSelf);
		Assert.False(Opened(exit));
		Tap(boxes[2].gameObject);
		Assert.True(Opened(exit));
	}

	[Fact]
	public void Level02_ArmPartsThenTapOpenTheArm()
	{
		Engine002 e = Obj("Engine", 0, 4).AddComponent<Engine002>();
		e.entry = MakeExit();
		e.armAnimator = Obj("Arm").GetComponent<Animator>();
		e.cover = Obj("Cover").GetComponent<Animator>();
		e.flyingElements = Obj("Fly").GetComponent<Animator>();
		Arm1Listener a1 = Add<Arm1Listener>("Arm1", -2);
		Arm2Listener a2 = Add<Arm2Listener>("Arm2", 2);
		a1.engine = a2.engine = e;
		a1.arm1_1 = e.arm1_1 = Obj("Part1");
		a2.arm2_2 = e.arm1_2 = Obj("Part2");
		e.arm1_1.SetActive(false);
		e.arm1_2.SetActive(false);
		// Both arm parts start in the inventory. Part 2 is used on arm 1 first, and only part 1 is
		// expected to take there.
		Entity p1 = Item("el_arm1_1"), p2 = Item("el_arm1_2");
		Player.Step();
		Use(p2, a1.gameObject);
		Use(p1, a1.gameObject);
		// Tapping arm 2 and the entry before arm 2 has its part is expected to open neither the
		// arm nor the entry.
		Tap(a2.gameObject);
		Tap(e.entry.gameObject);
		Assert.True(e.arm1_1.activeSelf);
		Assert.False(Opened(e.armAnimator) || Opened(e.entry));
		Use(p2, a2.gameObject);
		Tap(a2.gameObject);
		Assert.True(Opened(e.armAnimator) && Opened(e.cover) && e.flyingElements.GetBool("collect"));
		Assert.False(Opened(e.entry));
		Tap(e.entry.gameObject);
		Assert.True(Opened(e.entry));
	}

	[Fact]
	public void Level03_ShakesDropStarsCodeOpens()
	{
		GameObject go = Obj("Engine");
		go.AddComponent<ShakeListener>();
		KeyboardEngine k = go.AddComponent<KeyboardEngine>();
		k.password = "42";
		// The keyboard button lets Code type the password through the device keyboard.
		KeyButton(k);
		Engine003 e = go.AddComponent<Engine003>();
		e.entry = MakeExit();
		e.stars = Obj("Stars").GetComponent<Animator>();
		Player.Step();
		// Two shakes are not enough for the third star. After four shakes, stars 1 to 3 must have
		// dropped but not star 4.
		Shake();
		Shake();
		Assert.False(e.stars.GetBool("dropStars3"));
		Shake();
		Shake();
		Assert.True(e.stars.GetBool("dropStars1") && e.stars.GetBool("dropStars2") && e.stars.GetBool("dropStars3"));
		Assert.False(e.stars.GetBool("dropStars4"));
		// A wrong code first, to show that only the exact password "42" opens the entry.
		Code(k, "24");
		Assert.False(Opened(e.entry));
		Code(k, "42");
		Assert.True(Opened(e.entry));
	}

	[Fact]
	public void Level04_ButtonsInPasswordOrder()
	{
		GameObject go = Obj("Engine", 0, 4);
		KeyboardEngine k = go.AddComponent<KeyboardEngine>();
		k.password = "7";
		KeyButton(k);
		Engine004 e = go.AddComponent<Engine004>();
		e.entry = MakeExit();
		e.password = "123";
		// Button "1" both starts the password "123" and is the reset button, so pressing it
		// mid-sequence restarts the entry.
		e.resetButtonNumber = "1";
		e.hint = Obj("Hint");
		e.passwordSprite = Obj("Password");
		e.passwordSprite.SetActive(false);
		e.soundError = Obj("Error").audio;
		GameObject[] b = new GameObject[4];
		for (int i = 1; i < 4; i++)
		{
			Button004 x = Add<Button004>("B" + i, 2 * i - 4);
			x.engine = e;
			x.number = "" + i;
			b[i] = x.gameObject;
		}
		Player.Step();
		Tap(b[1]);
		Tap(b[2]);
		// With 1 and 2 entered, a second 2 is wrong. The test expects the error sound and the
		// entry to restart from that press, which leaves "2".
		Tap(b[2]);
		Assert.True(e.soundError.isPlaying);
		Assert.Equal("2", e.solution);
		// Pressing the reset button after an error starts over from "1".
		Tap(b[1]);
		Assert.Equal("1", e.solution);
		Tap(b[2]);
		Assert.True(e.hint.activeSelf);
		Tap(b[3]);
		Assert.False(e.hint.activeSelf);
		Assert.True(e.passwordSprite.activeSelf);
		Code(k, "7");
		Assert.True(Opened(e.entry));
	}

	[Fact]
	public void Level05_DropsIntoTheBottle()
	{
		// Each colour needs one drop, so one red and one green drop in the bottle should open the
		// exit.
		Engine005 e = Obj("Engine", 0, 4).AddComponent<Engine005>();
		e.exit = MakeExit();
		e.requiredDropsRed = e.requiredDropsGreen = 1;
		GameObject bottle = Obj("Bottle", 3);
		// A BoxCollider2D is a unit box around the bottle's position (3, 0), so a drop released at
		// (0, -3) is outside it.
		bottle.AddComponent<BoxCollider2D>();
		e.soundDropInBottle = bottle.audio;
		Drop005[] d = new Drop005[2];
		for (int i = 0; i < 2; i++)
		{
			d[i] = Add<Drop005>("Drop" + i, -4, 2 * i);
			d[i].gameObject.AddComponent<DragListener>().isTouch = true;
			d[i].engine = e;
			d[i].bottle = bottle;
			d[i].isRed = i == 0;
		}
		Player.Step();
		Drag(d[0].gameObject, new Vector3(0, -3));
		Assert.True(d[0].gameObject.activeSelf);
		Assert.Equal(0, e.dropsRed);
		Drag(d[0].gameObject, bottle.transform.position);
		Assert.False(d[0].gameObject.activeSelf);
		Assert.False(Opened(e.exit));
		Drag(d[1].gameObject, bottle.transform.position);
		Assert.True(Opened(e.exit));
	}

	[Fact]
	public void Level06_RubbingFadesTheElement()
	{
		GameObject go = Obj("Engine", 0, 4);
		KeyboardEngine k = go.AddComponent<KeyboardEngine>();
		k.password = "5";
		KeyButton(k);
		Engine006 e = go.AddComponent<Engine006>();
		e.entry = MakeExit();
		Element006 el = Add<Element006>("Element");
		Player.Step();
		// Rubbing the element 0.4 units is expected to lower its sprite alpha to 0.96 (to three
		// decimals).
		Drag(el.gameObject, new Vector3(0.4f, 0));
		Assert.Equal(0.96f, el.GetComponent<SpriteRenderer>().color.a, 3);
		Code(k, "5");
		Assert.True(Opened(e.entry));
	}

	[Fact]
	public void Level07_BlocksOnSlotsThenCode()
	{
		GameObject go = Obj("Engine", 0, 4);
		KeyboardEngine k = go.AddComponent<KeyboardEngine>();
		k.password = "9";
		KeyButton(k);
		// The keyboard button starts hidden and is expected to appear only once every slot holds
		// its required block.
		k.keyboardButton.SetActive(false);
		Engine007 e = go.AddComponent<Engine007>();
		e.exit = MakeExit();
		e.keyboard = k;
		e.invElements = Obj("InvElements");
		Entity a = Item("A"), b = Item("B");
		e.elements = new Element007[2];
		for (int i = 0; i < 2; i++)
		{
			Element007 s = e.elements[i] = Add<Element007>("Slot" + i, 2 * i);
			s.engine = e;
			s.requiredBlock = i == 0 ? a : b;
			s.cover = Obj("Cover");
			s.indicatorOn = Obj("On");
			s.indicatorOff = Obj("Off");
			s.indicatorWrong = Obj("Wrong");
		}
		GameObject s0 = e.elements[0].gameObject, s1 = e.elements[1].gameObject;
		Player.Step();
		// Block B on slot 0 is wrong: the wrong indicator shows, and tapping the slot gives B back
		// to the inventory.
		Use(b, s0);
		Assert.True(e.elements[0].indicatorWrong.activeSelf);
		Tap(s0);
		Assert.True(b.IsInInventory);
		Use(a, s0);
		Use(b, s1);
		Assert.True(e.elements[1].isOn() && k.keyboardButton.activeSelf);
		Tap(s0);
		Assert.False(a.IsInInventory);
		// Player.Type fills the open device keyboard, marks it done and closes it. The next Step
		// lets the scripts read the wrong code "8".
		Player.Type("8");
		Player.Step();
		Assert.False(Opened(e.exit));
		Code(k, "9");
		Assert.True(Opened(e.exit));
	}

	[Fact]
	public void Level08_TiltAndLockTheDoors()
	{
		Level008 l = Obj("Level").AddComponent<Level008>();
		l.exit = MakeExit();
		// Every public float field of the level is set: names containing "min" get -1, all others
		// 1. So each door can slide a full unit either way.
		foreach (var f in typeof(Level008).GetFields())
			if (f.FieldType == typeof(float)) f.SetValue(l, f.Name.Contains("min") ? -1f : 1f);
		Door008[] d = new Door008[6];
		for (int i = 0; i < 6; i++)
		{
			// For i = 0 to 5 the parents sit at x = -5, -0.5 and 4 (4.5 * (i % 3) - 5), on y = 2.5
			// for i < 3 and y = -2.5 otherwise.
			d[i] = Add<Door008>("Door", 0, 0, Obj("P", 4.5f * (i % 3) - 5, i < 3 ? 2.5f : -2.5f));
			d[i].level = l;
			d[i].latch = d[i].gameObject.AddComponent<Latch008>();
			d[i].latch.latchLocked = Obj("L");
			d[i].latch.latchUnlocked = Obj("U");
			// Fills door1_0, door1_1, door2_0, door2_1, door3_0 and door3_1 in turn. For i = 5,
			// "door" + (5 / 2 + 1) + "_" + 5 % 2 gives door3_1.
			typeof(Level008).GetField("door" + (i / 2 + 1) + "_" + i % 2).SetValue(l, d[i].gameObject);
		}
		Player.Step();
		// A small 0.15 tilt over one step is expected to leave door 0 at its start.
		Player.Tilt(new Vector3(0.15f, 0.15f));
		Player.Step();
		Assert.Equal(Vector3.zero, d[0].transform.localPosition);
		// Player.Run(1) makes 50 steps of 0.02 s, enough for the door to reach its limit under the
		// tilt before it is tapped to lock.
		Action<float, float, int> tiltAndLock = (x, y, i) => { Player.Tilt(new Vector3(x, y)); Player.Run(1); Tap(d[i].gameObject); };
		tiltAndLock(-1, 0, 0);
		tiltAndLock(1, 0, 1);
		tiltAndLock(0, 1, 2);
		tiltAndLock(0, -1, 3);
		tiltAndLock(-1, -1, 4);
		// Door 5 is locked at (-1, -1), which is not where it must end. Tapping it again unlocks
		// it, and relocking it at (1, 1) opens the exit.
		tiltAndLock(-1, -1, 5);
		Assert.Equal(new Vector3(-1, 0), d[0].transform.localPosition);
		Assert.True(d[5].latch.latchLocked.activeSelf);
		Assert.False(Opened(l.exit));
		Tap(d[5].gameObject);
		Assert.True(d[5].latch.latchUnlocked.activeSelf);
		tiltAndLock(1, 1, 5);
		Assert.True(Opened(l.exit));
	}

	[Fact]
	public void Level09_BallOnCellsInOrder()
	{
		Level009 l = Obj("Level").AddComponent<Level009>();
		l.exit = MakeExit();
		l.requiremet = "132";
		l.solution = "";
		l.cells = Obj("Cells");
		l.ball = Obj("Ball");
		// Gravity starts at zero so the ball stays put. The test expects it back at 1 once the
		// order is solved.
		l.ball.AddComponent<Rigidbody2D>().gravityScale = 0;
		l.ball.AddComponent<Ball009>().level = l;
		l.soundButton = l.soundSuccess = l.ball.audio;
		l.soundError = l.audio;
		Collider2D[] c = new Collider2D[4];
		for (int i = 1; i < 4; i++) c[i] = Obj("Cell" + i, i, 0, l.cells).AddComponent<BoxCollider2D>();
		Player.Step();
		// No contacts are simulated, so rolling onto a cell is an OnTriggerEnter2D sent straight
		// to the ball.
		Action<int> roll = i => l.ball.SendMessage("OnTriggerEnter2D", c[i]);
		roll(1);
		// Cell 2 after cell 1 breaks the required order "132". The cell turns red and the error
		// sound plays.
		roll(2);
		Assert.Equal(new Color(1, 0.6f, 0.6f), c[2].GetComponent<SpriteRenderer>().color);
		Assert.True(l.soundError.isPlaying);
		// Half a second (25 steps) lets the timed reset clear the cell colours before the correct
		// order is rolled.
		Player.Run(0.5f);
		Assert.Equal(Color.white, c[1].GetComponent<SpriteRenderer>().color);
		roll(1);
		roll(3);
		Assert.Equal(new Color(0.6f, 1, 0.6f), c[3].GetComponent<SpriteRenderer>().color);
		Assert.False(Opened(l.exit));
		roll(2);
		Assert.True(Opened(l.exit));
		Assert.Equal(1, l.ball.rigidbody2D.gravityScale);
	}

	[Fact]
	public void Level10_LineSendsThePieceBack()
	{
		DragListener piece = Add<DragListener>("Piece", -3);
		piece.isTouch = true;
		Arrow010 arrow = Obj("Arrow", 0, 0, piece.gameObject).AddComponent<Arrow010>();
		arrow.dragListener = piece.gameObject;
		arrow.startX = -3;
		Collider2D line = Obj("Line1", 0, 3).AddComponent<BoxCollider2D>();
		Player.Step();
		Press(At(piece.gameObject));
		// Move only stores the point; the Step after it hands it to Input so the drag can follow.
		Player.Move(Camera.main.WorldToScreenPoint(new Vector3(0, 2)));
		Player.Step();
		Assert.Equal(2, piece.transform.position.y, 3);
		// Entering the line is expected to snap the piece back to its start and switch off its
		// collider. The next move and step must then leave it there.
		arrow.SendMessage("OnTriggerEnter2D", line);
		Assert.Equal(new Vector3(-3, 0), piece.transform.localPosition);
		Assert.False(piece.collider2D.enabled);
		Player.Move(Camera.main.WorldToScreenPoint(new Vector3(0, 1)));
		Player.Step();
		Assert.Equal(new Vector3(-3, 0), piece.transform.localPosition);
		Release();
		// After release and leaving the line, the piece is expected to be draggable again.
		arrow.SendMessage("OnTriggerExit2D", line);
		Drag(piece.gameObject, new Vector3(-3, -2));
		Assert.Equal(-2, piece.transform.position.y, 3);
	}
}
