/*
 * Hidden character that fades in while the loupe is dragged over it, then tells the level it is
 * enabled.
 */
using UnityEngine;

public class Char050 : MonoBehaviour {

	public Level050 level;
	public bool isEnabled;

	private SpriteRenderer sprite;

	void Awake() 
	{
		sprite = GetComponent<SpriteRenderer>();
	}

	private void OnInventoryDrag(Entity entity) 
	{
		if (isEnabled)
		{
			return;
		}

		if (entity.name == "loupe")
		{
			// Each drag event adds 0.01 alpha, so from alpha 0 about 60 events pass 0.6.
			if (sprite.color.a < 0.6f)
			{
				Color color = sprite.color;
				color.a += 0.01f;
				sprite.color = color;
			}
			else
			{
				isEnabled = true;
				sprite.color = Color.white;
				level.onCharEnable();
				entity.gameObject.audio.Play();
			}
		}
	}
}
