/*
 * Level scripts are built through Scene's helpers, each with the named objects that test sets up.
 * Tests drive them with tilt, held keys, taps and drags, or call their public methods directly.
 * Player.Run then plays timed steps. Most tests end by checking that the Exit animator's "open"
 * flag turns true only at the expected moment.
 */
using UnityEngine;
using Xunit;

public class UnnumberedScenesTests : Scene
{
	/// <summary>
	/// Hides the renderer and, when there is one, disables the collider, so the object starts
	/// hidden and can't be touched.
	/// </summary>
	static GameObject Off(GameObject go) { go.renderer.enabled = false; if (go.collider2D) go.collider2D.enabled = false; return go; }

	[Fact]
	public void BallRollsAndDropsKey()
	{
		Ball ball = Add<Ball>("ball");
		Rigidbody2D body = ball.gameObject.AddComponent<Rigidbody2D>();
		ball.itemsAnimator = Obj("items").GetComponent<Animator>();
		Player.Step();
		Player.Tilt(new Vector2(1, 0));
		Player.Step();
		Assert.True(body.velocity.x > 0);
		// Holding the left arrow through a second of play reverses the tilt's rightward push.
		Player.Key(KeyCode.LeftArrow, true);
		Player.Run(1);
		Assert.True(body.velocity.x < 0);
		// A collision with an object named key1 sets DropKey on the items animator.
		ball.SendMessage("OnCollisionEnter2D", new Collision2D(Obj("key1")));
		Assert.True(ball.itemsAnimator.GetBool("DropKey"));
	}

	[Fact]
	public void MagnetLiftsWhileHeld()
	{
		Magnet magnet = Add<Magnet>("magnet");
		Rigidbody2D body = magnet.ballBody = Obj("ball", 0, -3).AddComponent<Rigidbody2D>();
		Player.Step();
		Press(At(magnet.gameObject));
		Player.Step();
		float v = body.velocity.y;
		// After a step with the press held, the ball rises faster than 0.3. Once released, its
		// velocity is expected to stay exactly as it was.
		Assert.True(v > 0.3f);
		Release();
		Player.Run(1);
		Assert.Equal(v, body.velocity.y);
	}

	[Fact]
	public void SnakeInClosedBagOpensExit()
	{
		BagOpen bag = Add<BagOpen>("bag");
		GameObject b = bag.gameObject;
		Off(Obj("bag2"));
		GameObject snake = Off(Add<Snake>("Entity", 3).gameObject);
		Obj("snakes");
		Exit exit = MakeExit();
		Player.Step();
		bag.snakeShow();
		Tap(snake);
		Assert.True(snake.audio.isPlaying);
		Tap(b);
		Tap(b);
		bag.SnakesPutInBug();
		// After two taps on the bag, putting snakes in leaves the snake active. After a third tap,
		// it hides the snake.
		Assert.True(snake.activeSelf);
		Tap(b);
		bag.SnakesPutInBug();
		Assert.False(snake.activeSelf);
		Player.Run(1);
		Assert.False(Opened(exit));
		Tap(b);
		// The exit opens within 0.6 s of the fourth tap.
		Player.Run(0.6f);
		Assert.True(Opened(exit));
	}

	[Fact]
	public void BugBringsKeyDoorOpens()
	{
		new GameObject("Inventory");
		BugController bug = Add<BugController>("bug");
		Entity key = Add<Entity>("key", 3);
		GameObject round = Obj("round"), start = Obj("start", -3);
		start.AddComponent<BoxCollider2D>().enabled = false;
		OpenDoor door = Add<OpenDoor>("OpenDoor", 0, 3);
		door.collider2D.enabled = false;
		Exit exit = MakeExit();
		Player.Step();
		bug.SendMessage("OnCollisionEnter2D", new Collision2D(key.gameObject));
		Player.Run(1);
		// One second after touching the key, the bug carries it and the start collider is on.
		// Touching start then moves the key to the inventory.
		Assert.True(start.collider2D.enabled && key.transform.parent == bug.transform);
		bug.SendMessage("OnCollisionEnter2D", new Collision2D(start));
		Assert.True(key.IsInInventory);
		Player.Run(1.5f);
		// At 1.5 s the door is still untouchable and round has faded to alpha 0. By 2.1 s the bug
		// and round are gone and the door takes touches.
		Assert.False(door.collider2D.enabled || round.GetComponent<SpriteRenderer>().color.a > 0);
		Player.Run(0.6f);
		Assert.False(bug.gameObject.activeSelf || round.activeSelf || !door.collider2D.enabled);
		door.doorOpen();
		Assert.True(Opened(exit));
	}

	[Fact]
	public void ShovelPlacedOnlyAfterBox()
	{
		GameObject box = Obj("box");
		Box2AndShovelShowScript box2 = Off(Obj("box2", 2)).AddComponent<Box2AndShovelShowScript>();
		GameObject shovel2 = Obj("shovel2");
		Off(shovel2.AddComponent<BoxCollider2D>().gameObject);
		Entity shovel = Item("shovel");
		Player.Step();
		box2.showShovel2();
		// showShovel2 does nothing before showBox has hidden the box.
		Assert.True(shovel.IsInInventory);
		box2.showBox();
		Assert.False(box.renderer.enabled);
		box2.showShovel2();
		Assert.True(shovel2.collider2D.enabled && !shovel.gameObject.activeSelf);
		Assert.Equal(new Vector3(-1, -2.2f, -1), shovel2.transform.localPosition);
	}

	[Fact]
	public void VinesClearedThenTapOpens()
	{
		GameObject door = Off(Add<EntryOpen>("DoorOpen", 0, -3).gameObject);
		Exit exit = MakeExit();
		GameObject[] l = new GameObject[3];
		for (int i = 0; i < 3; i++) l[i] = Add<Liana1>("l" + (i + 1), -4 + 4 * i, 2).gameObject;
		Player.Step();
		Drag(l[0], new Vector2(3, 2));
		Drag(l[1], new Vector2(-4, 2));
		Drag(l[2], new Vector2(6, 2));
		// Drags to x 3 and x −4 clear the first two vines. A drag to x 6 leaves the third, so the
		// door stays off until that vine reaches x 9.
		Assert.False(door.collider2D.enabled || l[0].collider2D.enabled || l[1].collider2D.enabled || !l[2].collider2D.enabled);
		Drag(l[2], new Vector2(9, 2));
		Assert.True(door.collider2D.enabled);
		Tap(door);
		Assert.True(Opened(exit));
	}

	[Fact]
	public void BothBallsLitOpenExit()
	{
		LeftHead lh = Add<LeftHead>("headL", -3);
		RightHead rh = Add<RightHead>("headR", 3);
		foreach (string n in new[] { "headL2", "EntityShar1", "headR2", "EntityShar2", "body1" }) Obj(n);
		LeftShar ls = Add<LeftShar>("offRoundL", -3, -3);
		RightShar rs = Add<RightShar>("offRoundR", 3, -3);
		Exit exit = MakeExit();
		Player.Step();
		// Find skips inactive objects, so null here means start-up deactivated EntityShar1.
		// Tapping both heads brings both back.
		Assert.Null(GameObject.Find("EntityShar1"));
		Tap(lh.gameObject);
		Tap(rh.gameObject);
		Assert.True(GameObject.Find("EntityShar1") && GameObject.Find("EntityShar2"));
		ls.setColor();
		Player.Run(1.1f);
		Assert.False(Opened(exit));
		rs.setColor();
		Player.Run(0.9f);
		// With both balls lit, body1 opens after 0.9 s and the exit follows by 1.1 s.
		Assert.True(GameObject.Find("body1").GetComponent<Animator>().GetBool("isOpen") && !Opened(exit));
		Player.Run(0.2f);
		Assert.True(Opened(exit));
	}

	[Fact]
	public void FiveStonesOnEachPileOpenExit()
	{
		StounListener left = Add<StounListener>("left", -3), right = Add<StounListener>("right", 3);
		Exit exit = MakeExit();
		Player.Step();
		// Five stones go on the left and four on the right. The exit waits for the fifth stone on
		// the right.
		for (int i = 0; i < 5; i++) { left.addStoun(); if (i < 4) right.addStoun(); Player.Run(0.6f); }
		Assert.False(Opened(exit));
		right.addStoun();
		Player.Run(0.6f);
		Assert.True(Opened(exit));
	}

	[Fact]
	public void KeySpinsIdolSlidesExitOpens()
	{
		IdolListener idol = Obj("idol", 1).AddComponent<IdolListener>();
		GameObject key = Off(Obj("key"));
		Exit exit = MakeExit();
		Player.Step();
		idol.showKey();
		Player.Run(0.5f);
		// Half a second after showKey, the key has turned about 180° (150 to 210). By 2.9 s the
		// idol has slid left of x 1, and the exit opens by 3.1 s.
		Assert.InRange(key.transform.rotation.eulerAngles.z, 150, 210);
		Player.Run(2.4f);
		Assert.True(idol.transform.position.x < 1 && !Opened(exit));
		Player.Run(0.2f);
		Assert.True(Opened(exit));
	}

	[Fact]
	public void FiresInOrderOpenExit()
	{
		MainPiramidListener p = Obj("piramid").AddComponent<MainPiramidListener>();
		GameObject l = p.fire_l = Obj("fl"), r = p.fire_r = Obj("fr"), c = p.fire_c = Obj("fc");
		p.torch = Obj("basket");
		p.torch_fire = Obj("tf");
		// One object stands in for all three torch listeners.
		GameObject tl = p.torch_listener_l = p.torch_listener_r = p.torch_listener_c = Obj("tl");
		Exit exit = MakeExit();
		Player.Step();
		p.lightTheTorchLeft();
		Assert.False(l.activeSelf);
		p.lightTheTorch();
		p.lightTheTorchLeft();
		p.lightTheTorchCentre();
		Assert.True(l.activeSelf && c.activeSelf && tl.activeSelf);
		p.lightTheTorchRight();
		// Lighting right after left and centre puts all three fires out. Lighting in the order
		// right, left, centre hides the listener, and the exit opens 1.9 to 2.1 s later.
		Assert.False(l.activeSelf || r.activeSelf || c.activeSelf);
		p.lightTheTorchRight();
		p.lightTheTorchLeft();
		p.lightTheTorchCentre();
		Assert.False(tl.activeSelf);
		Player.Run(1.9f);
		Assert.False(Opened(exit));
		Player.Run(0.2f);
		Assert.True(Opened(exit));
	}
}
