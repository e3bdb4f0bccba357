/*
 * Unit tests for levels 50 to 62, each wiring a level by hand and checking what its inputs show.
 * New makes an object carrying a component, and Off makes an inactive object. On joins the names
 * of the active objects, so one string asserts several states at once. Hold presses, moves the
 * finger for n frames and releases. OpensAfter checks that the exit is shut 0.1 s before a given
 * time and open 0.1 s after it.
 */
using System;
using UnityEngine;
using Xunit;

public class Levels50To62Tests : Scene
{
	static T New<T>(string n) where T : Component { return Obj(n).AddComponent<T>(); }

	static GameObject Off(string n, GameObject p = null) { GameObject go = Obj(n, 0, 0, p); go.SetActive(false); return go; }

	/// <summary>
	/// With only "2" and "+" active, On(g) returns "2+"; with none active, it returns an empty
	/// string.
	/// </summary>
	static string On(params GameObject[] g) { string s = ""; foreach (GameObject o in g) if (o.activeSelf) s += o.name; return s; }

	static void Hold(Vector2 at, Func<int, Vector2> to, int n)
	{ Press(at); for (int i = 1; i <= n; i++) { Player.Move(to(i)); Player.Step(); } Release(); }

	static void OpensAfter(Exit e, float t) { Player.Run(t - 0.1f); Assert.False(Opened(e)); Player.Run(0.2f); Assert.True(Opened(e)); }

	[Fact]
	public void Level50_LoupeRevealsSymbols()
	{
		Level050 l = New<Level050>("Level");
		l.exit = MakeExit();
		GameObject loupe = Item("loupe").gameObject, g = l.charsGroup = Obj("Chars");
		(l.label = Obj("Label")).AddComponent<TweenScale>().to = Vector3.zero;
		// The loop runs for x = -2 and x = 2, giving two transparent chars at y 2.
		for (int x = -2; x < 3; x += 4)
		{ Char050 c = Add<Char050>("C", x, 2, g); c.level = l; c.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0); }
		foreach (Char050 c in g.GetComponentsInChildren<Char050>())
		{ Assert.False(Opened(l.exit)); Hold(At(loupe), i => At(c.gameObject) + new Vector2(i % 2, 0), 70); }
		Player.Run(1);
		// One second after the last char, the exit is open and the label has scaled to 0.
		Assert.True(Opened(l.exit) && l.label.transform.localScale.x == 0);
	}

	[Fact]
	public void Level51_ThreeCoalsRunGenerator()
	{
		Exit exit = MakeExit();
		Level051Generator g = New<Level051Generator>("Gen");
		g.flame = New<Level051Flame>("Flame");
		GameObject light = Off("Light");
		g.light = light.AddComponent<ObjectEvents>();
		Player.Step();
		// The light stays off until the third coal and run.
		for (int i = 0; i < 3; i++) { Assert.False(light.activeSelf); g.flame.addCoal(); g.run(); }
		Assert.True(g.GetComponent<Animator>().GetBool("RunGenerator") && light.activeSelf);
		New<Level051>("Level").openDoors();
		Assert.True(Opened(exit));
	}

	[Fact]
	public void Level52_LeverShowsDigits()
	{
		Lever052 l = Add<Lever052>("Lever");
		GameObject n = l.numbersGroup = l.lever = Obj("Numbers", 0, 3);
		// The digits are children of the numbers object and the signs are not, so On(g) lists a
		// digit before a sign.
		GameObject[] g = { Off("0", n), Off("1", n), Off("2", n), l.signPlus = Off("+"), l.signMinus = Off("-") };
		l.numberSequence = "21";
		l.signSequence = "+-";
		// Taps cycle through digit-and-sign pairs from numberSequence and signSequence, then a
		// blank state, then start over: "2+", "1-", "", "2+".
		foreach (string shown in new[] { "2+", "1-", "", "2+" }) { Tap(l.gameObject); Assert.Equal(shown, On(g)); }
	}

	[Fact]
	public void Level53_ButtonsInScreenOrder()
	{
		Level053 l = New<Level053>("Level");
		l.exit = MakeExit();
		(l.monitor = New<TweenPosition>("Monitor")).to = Vector3.one;
		l.curtain = Add<BoxCollider2D>("Curtain", 0, 3).gameObject;
		(l.curtainLeft = l.curtainRight = New<TweenScale>("Halves")).to = Vector3.zero;
		l.screens = new[] { Off("S0"), Off("S1") };
		l.requiredSequence = new[] { 1, 0 };
		GameObject[] c = { Off("C0"), Off("C1") };
		l.buttons = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{ Button053 b = Add<Button053>("B", 2 * i); b.level = l; b.index = i; b.cover = c[i]; l.buttons[i] = b.gameObject; }
		// Button, then what shows.
		foreach (string s in new[] { "1S1C1", "1S0", "1S1C1", "0S0C0C1" })
		{ Player.Run(1); l.openCurtain(); Tap(l.buttons[s[0] - '0']); Assert.Equal(s.Substring(1), On(l.screens) + On(c)); }
		// Half a second after the last round the exit opens, and the monitor has moved toward (1,
		// 1, 1).
		OpensAfter(l.exit, 0.5f);
		Assert.True(l.monitor.transform.position.x > 0);
	}

	[Fact]
	public void Level55_HandsAtSavedPose()
	{
		ClockHand055 h = Add<ClockHand055>("Minute");
		h.clocks = Obj("Clocks").GetComponent<Animator>();
		GameObject hour = h.littleClockHand = Obj("Hour");
		h.hoursAngleRange = h.minutesAngleRange = 2;
		h.transform.localRotation = Quaternion.Euler(0, 0, -90);
		hour.transform.localRotation = Quaternion.Euler(0, 0, -7.5f);
		Player.Step();
		h.gameObject.SetActive(true);
		hour.SetActive(true);
		// dial(a) is the screen point 0.4 units from the world origin at -5a degrees. Each Hold
		// frame therefore sweeps 5 degrees, clockwise for positive n, so 16 frames sweep 80
		// degrees.
		Func<int, Vector2> dial = a => Camera.main.WorldToScreenPoint(Quaternion.Euler(0, 0, -5 * a) * new Vector3(0, 0.4f));
		// 80: minute off; 450: hour off; back to 90.
		foreach (int n in new[] { 16, 74, -72 })
		{ Assert.False(h.clocks.GetBool("hide")); Hold(dial(0), i => dial(i * Math.Sign(n)), Math.Abs(n)); }
		Assert.True(h.clocks.GetBool("hide"));
	}

	[Fact]
	public void Level56_FiveOpenDoorCalls()
	{
		Exit exit = MakeExit();
		Level056 l = New<Level056>("Level");
		Animator a = l.GetComponent<Animator>();
		Player.Step();
		foreach (string t in new[] { "OD01", "OD02", "OD03", "OD04", "HM" })
		{ Assert.False(a.GetBool(t) || Opened(exit)); l.openDoor(); Assert.True(a.GetBool(t)); }
		Assert.True(Opened(exit));
	}

	[Fact]
	public void Level57_FlasksAtRequiredValues()
	{
		Level057 l = New<Level057>("Level");
		Animator a = l.GetComponent<Animator>();
		l.flaskGroup = Obj("Flasks");
		for (int i = 0; i < 2; i++)
		{ Flask057 f = Add<Flask057>("F" + i, 2 * i, 0, l.flaskGroup); f.level = l; f.requiredValue = 5 + i; f.content = Obj("C"); }
		// Twelve taps on F1 alone do not complete the board; one tap on F0 then does.
		for (int i = 0; i < 12; i++) Tap(GameObject.Find("F1"));
		Assert.False(a.GetBool("complete"));
		Tap(GameObject.Find("F0"));
		Assert.True(a.GetBool("complete"));
	}

	[Fact]
	public void Level58_ThreeCoinsOpenExit()
	{
		Exit exit = MakeExit();
		Renderer bottle = Obj("bottle").renderer;
		MoneyPickUp058 coin = Add<MoneyPickUp058>("Coin", 1);
		coin.targetPosY = 2;
		bottle.enabled = coin.renderer.enabled = false;
		AvtomatListener058 avt = New<AvtomatListener058>("Avtomat");
		// Within 0.3 s the picked coin shows and reaches targetPosY 2.
		coin.PickUpMoney();
		Player.Run(0.3f);
		Assert.True(coin.renderer.enabled && coin.transform.position.y == 2);
		// Each coin gets 1.1 s, and the bottle appears only after the third.
		for (int i = 0; i < 3; i++) { Assert.False(bottle.enabled); avt.addMoney(); Player.Run(1.1f); }
		Assert.True(bottle.enabled);
		OpensAfter(exit, 0.4f);
		New<RemoveStar58>("star").removeStar();
		// GameObject.Find sees only active objects, so none named star remains active after
		// removeStar.
		Assert.Null(GameObject.Find("star"));
	}

	[Fact]
	public void Level59_ShovelPutsFireOut()
	{
		Exit exit = MakeExit();
		new GameObject("Inventory");
		Entity shovel = New<Entity>("shovel");
		Transform fire = Obj("fire_main", 0, 3).transform;
		fire.localScale = Vector3.one * 0.5f;
		ShovelListener059 up = Add<ShovelListener059>("Up");
		Tap(up.gameObject);
		// 0.6 s after the first tap, the shovel is held and the fire has shrunk from scale 0.5 to
		// below 0.41.
		Player.Run(0.6f);
		Assert.True(shovel.IsInInventory && fire.localScale.x < 0.41f);
		// The Up collider is turned back on by hand before the second tap puts the fire out.
		up.collider2D.enabled = true;
		Tap(up.gameObject);
		Assert.False(fire.gameObject.activeSelf);
		OpensAfter(exit, 1);
	}

	[Fact]
	public void Level60_LogsDropTheKey()
	{
		Barrel060 b = Add<Barrel060>("Barrel");
		b.flame = Obj("Flame", 0, 2);
		Flame060 f = Obj("Fire", 0, 0, b.flame).AddComponent<Flame060>();
		f.delayMin = f.delayMax = 1;
		b.rope = Obj("Rope", 0, 3);
		b.requiredLogAmount = 2;
		Entity key = b.key = Add<Entity>("Key", 0, -1, b.gameObject);
		key.clickToPickUp = false;
		key.gameObject.AddComponent<Rigidbody2D>().isKinematic = true;
		// The times add up to 0.02, 0.92 and 1.12 s. The flame's x scale is -1 at the first two
		// and flips to 1 after one second, delayMin and delayMax both being 1.
		foreach (float t in new[] { 0.02f, 0.9f, 0.2f }) { Player.Run(t); Assert.Equal(t == 0.2f ? 1 : -1, f.transform.localScale.x); }
		Use(Item("log1"), b.gameObject);
		// After the first of the two required logs, the rope shows partly faded, with alpha below
		// 0.86.
		Assert.True(b.rope.activeSelf && b.rope.GetComponent<SpriteRenderer>().color.a < 0.86f);
		Use(Item("log2"), b.gameObject);
		Tap(key.gameObject);
		// After the second log and a tap on the key, the rope is gone, the key is dynamic and
		// held, and the flame's y scale is at least 1.39.
		Assert.False(b.rope.activeSelf || key.rigidbody2D.isKinematic || !key.IsInInventory || b.flame.transform.localScale.y < 1.39f);
	}

	[Fact]
	public void Level61_EighthTapBreaksStone()
	{
		BigStounListener061 s = Add<BigStounListener061>("Stone");
		GameObject[] g = { s.gameObject, Obj("stoun6"), Obj("stoun7"), Obj("stoun8") };
		Collider2D e = Add<Entity>("Entity").collider2D;
		e.enabled = false;
		for (int i = 0; i < 7; i++) Tap(s.gameObject);
		// On(g) followed by the collider state: after seven taps only Stone is active and the
		// entity's collider is off.
		Assert.Equal("StoneFalse", On(g) + e.enabled);
		Tap(s.gameObject);
		Assert.Equal("stoun6stoun7stoun8True", On(g) + e.enabled);
	}

	[Fact]
	public void Level62_AllNupsDynamicMoveDoor()
	{
		BoardListener062 b = New<BoardListener062>("Board");
		b.gameObject.AddComponent<TweenPosition>().to = Vector3.one;
		Rigidbody2D n = null;
		for (int i = 1; i < 7; i++)
		{ n = New<Rigidbody2D>("nup"); n.isKinematic = i == 6; typeof(BoardListener062).GetField("nup" + i).SetValue(b, n.gameObject); }
		Player.Run(1);
		// With one nup kinematic, the board stays at x 0.
		Assert.Equal(0f, b.transform.position.x);
		n.isKinematic = false;
		Player.Run(1.1f);
		// Once nup6 is dynamic too, the board tweens to x 1 within 1.1 s.
		Assert.Equal(1f, b.transform.position.x, 3);
	}
}
