/*
 * Each forced drag cuts alpha by 0.01, so 100 drags fade an opaque sprite.
 */
using UnityEngine;

public class Element006 : MonoBehaviour
{
	SpriteRenderer sr;

	void Awake()
	{
		sr = GetComponent<SpriteRenderer>();		
	}

	void OnTouchDragForced()
	{
		Color c = sr.color;
		c.a -= 0.01f;
		sr.color = c;
	}
}
