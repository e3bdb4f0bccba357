using UnityEngine;
using Xunit;

public class Levels01To10Tests : Scene
{
	[Fact]
	public void J01_ThreeBoxesOpenTheExit()
	{
		Exit exit = MakeExit();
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
		Tap(boxes[0].gameObject);
		Tap(boxes[0].gameObject);
		Tap(boxes[1].gameObject);
		Assert.True(boxes[0].light.activeSelf);
		Assert.False(Opened(exit));
		Tap(boxes[2].gameObject);
		Assert.True(Opened(exit));
	}
}
