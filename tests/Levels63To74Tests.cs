/*
 * Unit tests for levels 63 to 74 that wire each level by hand and assert on the exit, animator
 * flags, sprites, colliders and bodies. On creates an object carrying a component, and Hid makes
 * an active object whose sprite and collider start off. Body adds a kinematic Rigidbody2D, and
 * After checks that the exit is shut 0.05 s before a given time and open at it. Several objects
 * are made only by name, with no field pointing at them.
 */
using UnityEngine;
using Xunit;

public class Levels63To74Tests : Scene
{
	static SpriteRenderer Sr(GameObject go) { return go.GetComponent<SpriteRenderer>(); }

	static T On<T>(string n) where T : Component { return Obj(n).AddComponent<T>(); }

	static GameObject Hid(string n) { GameObject go = Obj(n); go.AddComponent<BoxCollider2D>().enabled = Sr(go).enabled = false; return go; }

	/// <summary>
	/// After(e, 2) expects the exit shut at 1.95 s and open at 2 s.
	/// </summary>
	static void After(Exit e, float s)
	{
		Player.Run(s - 0.05f);
		Assert.False(Opened(e));
		Player.Run(0.05f);
		Assert.True(Opened(e));
	}

	static Rigidbody2D Body(GameObject go) { Rigidbody2D b = go.AddComponent<Rigidbody2D>(); b.isKinematic = true; return b; }

	[Fact]
	public void Level63_LoupeRevealsNumber()
	{
		GameObject n = Add<Number063>("n", 2).gameObject;
		Sr(n).enabled = false;
		var ii = n.AddComponent<InteractionItem>();
		var d = n.AddComponent<DragListener>();
		Player.Step();
		Use(Item("loupe"), n);
		// The loupe shows the number and makes it both active and draggable.
		Assert.True(Sr(n).enabled && ii.isActive && d.isTouch);
	}

	[Fact]
	public void Level64_EighthPartRemoves()
	{
		Exit e = MakeExit();
		var l = On<Level064>("L");
		Animator a = l.GetComponent<Animator>();
		Player.Step();
		// Seven parts leave RemoveIdols unset; the eighth sets it.
		for (int i = 0; i < 7; i++) l.addIdolsPart();
		Assert.False(a.GetBool("RemoveIdols"));
		l.addIdolsPart();
		l.openTheDoor();
		Assert.True(a.GetBool("RemoveIdols") && Opened(e));
	}

	[Fact]
	public void Level66_AllPlacedComplete()
	{
		var l = On<Level066>("L");
		Animator a = l.animator = l.GetComponent<Animator>();
		l.placedItemsGroup = l.gameObject;
		InteractionItem[] it = new InteractionItem[2];
		for (int i = 0; i < 2; i++)
		{
			// Slots p0 at (0, 2) and p1 at (3, 2) have hidden sprites; the draggable items share
			// these names and start 4 units below.
			var p = Add<ItemListener>("p" + i, 3 * i, 2, l.gameObject);
			p.isTouch = true;
			Sr(p.gameObject).enabled = false;
			(it[i] = Add<InteractionItem>("p" + i, 3 * i, -2)).isActive = it[i].gameObject.AddComponent<DragListener>().isTouch = true;
		}
		Player.Step();
		// The first drop shows its slot without completing; the second drop completes.
		Drag(it[0].gameObject, new Vector3(0, 2));
		Assert.True(Sr(GameObject.Find("p0")).enabled && !a.GetBool("complete"));
		Drag(it[1].gameObject, new Vector3(3, 2));
		Assert.True(a.GetBool("complete"));
	}

	[Fact]
	public void Level67_AnimalsPlacedExit()
	{
		Exit e = MakeExit();
		var l = On<Level067Listener>("L");
		l.snake = Item("snake").gameObject;
		l.fish = Add<Entity>("fish", 2).gameObject;
		l.spider = Add<Entity>("spider", -2, -1).gameObject;
		Player.Step();
		// For the first check the snake keeps its parent. Clearing the parent alone still fails,
		// and the exit opens once the snake sits at (1, 0), with the fish at (2, 0) and the spider
		// at (-2, -1).
		l.checkFinish();
		l.snake.transform.parent = null;
		l.checkFinish();
		Assert.False(Opened(e));
		l.snake.transform.position = new Vector3(1, 0);
		l.checkFinish();
		Assert.True(Opened(e));
	}

	[Fact]
	public void Level68_KilledBugsExit()
	{
		var l = On<Level068>("L");
		l.gameObject.AddComponent<ShakeListener>();
		Exit e = l.exit = MakeExit();
		l.requiredBugs = 1;
		l.cocoons = new[] { Obj("c", -4, 3), Obj("c", 0, 3), Obj("c", 4, 3) };
		Bug068[] bugs = l.bugs = new[] { Add<Bug068>("b"), Add<Bug068>("b") };
		foreach (Bug068 b in bugs)
		{
			b.level = l;
			(b.bugLive = Obj("live")).AddComponent<TweenScale>();
			b.bugLive.AddComponent<TweenRotation>();
			(b.bugDead = Obj("dead")).AddComponent<TweenScale>();
			b.gameObject.SetActive(false);
		}
		Player.Step();
		// Two shakes come before the bugs, which start inactive, are tapped.
		Shake();
		Shake();
		Tap(bugs[0].gameObject);
		Player.Run(1);
		// With requiredBugs 1, the exit is still shut after the first bug and opens 0.45 to 0.5 s
		// after the second.
		Assert.False(Opened(e));
		Tap(bugs[1].gameObject);
		After(e, 0.5f);
	}

	[Fact]
	public void Level69_ChainsDesksExit()
	{
		Exit e = MakeExit();
		ChainListener069[] c = new ChainListener069[4];
		for (int i = 0; i < 4; i++) (c[i] = On<ChainListener069>("c")).currentChain = Body(Obj("chain" + (i + 1))).gameObject;
		Rigidbody2D box2 = Body(Obj("box2")), desk2 = null;
		GameObject box1 = Hid("box1");
		for (int i = 1; i < 5; i++) Hid("d" + i);
		// desk1 and desk2 are hidden kinematic bodies, each with an EdgeCollider2D; desk2 keeps
		// the second.
		for (int i = 1; i < 3; i++) (desk2 = Body(Hid("desk" + i))).gameObject.AddComponent<EdgeCollider2D>();
		DescListener69[] d = new DescListener69[4];
		// i / 2 + 1 gives listeners 0 and 1 desk1, and listeners 2 and 3 desk2.
		for (int i = 0; i < 4; i++) (d[i] = On<DescListener69>("l")).desc = GameObject.Find("desk" + (i / 2 + 1));
		// i ^ 1 links each listener to its partner, 0 with 1 and 2 with 3.
		for (int i = 0; i < 4; i++) d[i].otherDescListener = d[i ^ 1].gameObject;
		Hid("lom");
		Player.Step();
		foreach (ChainListener069 x in c)
		{
			// box2 stays kinematic until all four chains are removed.
			Assert.True(box2.isKinematic);
			x.chainRemove();
		}
		Player.Run(0.4f);
		Assert.True(!box2.isKinematic && !Sr(box2.gameObject).enabled);
		// Removing listeners 0, 2 and 3 frees desk2 but leaves listener 1 on desk1, so the exit
		// stays shut.
		d[0].removeDesc();
		d[2].removeDesc();
		d[3].removeDesc();
		Player.Run(1);
		Assert.True(!desk2.isKinematic && !Opened(e));
		d[1].removeDesc();
		// The last listener opens the exit after 1 s, and another second fades box1 out.
		After(e, 1);
		Player.Run(1);
		Assert.True(Sr(box1).color.a < 0.01f);
	}

	[Fact]
	public void Level70_FanOnShowsBattery()
	{
		Exit e = MakeExit();
		var l = On<Level070Listener>("L");
		l.smog = Obj("smog");
		l.baterry = Hid("battery");
		Player.Step();
		// The exit opens at 0.5 s. 4.5 s later the fan flag is set, the battery shows and the smog
		// has faded.
		l.fanOn();
		l.openDoor();
		After(e, 0.5f);
		Player.Run(4.5f);
		Assert.True(l.GetComponent<Animator>().GetBool("isFanOn") && Sr(l.baterry).enabled && Sr(l.smog).color.a < 0.01f);
	}

	[Fact]
	public void Level71_ShakesStickFlies()
	{
		var l = On<Level071>("L");
		l.gameObject.AddComponent<ShakeListener>();
		Exit e = l.exit = MakeExit();
		GameObject tapes = l.tapesGroup = Obj("tapes");
		Fly071[] f = new Fly071[4];
		l.fliesGroup = Obj("flies");
		for (int i = 0; i < 4; i++)
		{
			Obj("tape", 0, 0, tapes);
			f[i] = Obj("fly", 0, 0, l.fliesGroup).AddComponent<Fly071>();
			f[i].fly_alive = Obj("alive");
			f[i].fly_dead = Obj("dead");
		}
		tapes.SetActive(false);
		Player.Step();
		// The first shake comes with the tapes inactive and the second with them active.
		Shake();
		tapes.SetActive(true);
		Shake();
		// After the second shake fly 1 hangs under a tape and is dead, fly 2 is still alive, and
		// the exit is shut; the third shake opens it.
		Assert.True(f[1].transform.parent.parent == tapes.transform && !f[1].fly_alive.activeSelf && f[2].fly_alive.activeSelf && !Opened(e));
		Shake();
		Assert.True(Opened(e));
	}

	[Fact]
	public void Level72_FireTorchesExit()
	{
		var b = Add<Bonfire072>("fire", 3);
		Exit e = b.exit = MakeExit();
		(b.woods = Obj("woods")).SetActive(false);
		(b.flame = Hid("flame")).SetActive(false);
		Torch072[] t = { b.torch0 = Add<Torch072>("t"), b.torch1 = Add<Torch072>("t") };
		foreach (Torch072 x in t) (x.fireParticle = Obj("p")).SetActive(false);
		Entity flint = Item("flint");
		Player.Step();
		// Flint does nothing until all four woods are in: woods and flame stay off.
		for (int i = 0; i < 4; i++)
		{
			Use(flint, b.gameObject);
			Assert.False(b.woods.activeSelf || b.flame.activeSelf);
			Use(Item("wood" + i), b.gameObject);
		}
		// The fifth flint, after the fourth wood, lights the flame.
		Use(flint, b.gameObject);
		Assert.True(b.flame.activeSelf);
		// Both torches must be lit before checkComplete opens the exit.
		t[0].ignite();
		b.checkComplete();
		Assert.False(Opened(e));
		t[1].ignite();
		b.checkComplete();
		Assert.True(Opened(e));
	}

	[Fact]
	public void Level73_CodesLightLamps()
	{
		var l = On<Level073>("L");
		GameObject[] off = new GameObject[3];
		l.lampsGroup = Obj("lamps");
		for (int i = 0; i < 3; i++)
		{
			Lamp073 m = Obj("lamp", 0, 0, l.lampsGroup).AddComponent<Lamp073>();
			m.lampOn = Obj("on");
			off[i] = m.lampOff = Obj("off");
			var k = Add<Key073>("k" + i, 2 * i - 2, -2);
			k.level = l;
			k.number = i;
		}
		(l.numbersAnim = Obj("nums").GetComponent<Animator>()).Play("clear_password");
		l.button = Obj("button");
		l.requirements = new[] { "12", "0", "21" };
		// Taps keys by digit, so "112" taps k1, k1 and k2.
		void Type(string s) { foreach (char k in s) Tap(GameObject.Find("k" + k)); }
		Player.Step();
		// After 1, 1, 2 the first lamp is lit and the second is not.
		Type("112");
		Assert.True(!off[0].activeSelf && off[1].activeSelf);
		l.showPassword();
		Assert.True(l.numbersAnim.GetBool("password_1"));
		// 0, 2, 1, 1 then lights the third lamp and sets complete.
		Type("0211");
		Assert.True(!off[2].activeSelf && l.GetComponent<Animator>().GetBool("complete"));
	}

	[Fact]
	public void Level74_LeansTorchExit()
	{
		Exit e = MakeExit();
		Entity shovel = Item("shovel");
		GameObject shovel1 = Hid("shovel1"), hand = Hid("hand"), torch = Hid("torch"), l22 = Hid("l22");
		Hid("fireTorch1").AddComponent<ParticleSystem>();
		Obj("bus");
		LeanRemoveListener l0 = On<LeanRemoveListener>("l1_0"), l1 = On<LeanRemoveListener>("l1_1"), main = On<LeanRemoveListener>("l2");
		var h = hand.AddComponent<HandListener074>();
		Player.Step();
		// RemoveLeanMain runs first; after l1_0 alone, the hand and l22 stay hidden.
		main.RemoveLeanMain();
		l0.RemoveLean();
		Assert.False(Sr(hand).enabled || Sr(l22).enabled);
		// Removing l1_1 shows shovel1 and the hand, while the shovel is not yet in the inventory.
		l1.RemoveLean();
		Assert.True(Sr(shovel1).enabled && Sr(hand).enabled && !shovel.IsInInventory);
		h.showTorch();
		On<ShowTorch074>("st").ShowTorch();
		// A second RemoveLeanMain, after both torch calls, opens the exit at 2 s with the torch
		// shown, the hand inactive and l22 shown.
		main.RemoveLeanMain();
		After(e, 2);
		Assert.True(Sr(torch).enabled && !hand.activeSelf && Sr(l22).enabled);
	}
}
