/*
 * Lights the sprite while touched and passes its number to engine on each press.
 */
using UnityEngine;

public class Button004 : MonoBehaviour
{
	public Engine004 engine;
	public string number;

	SpriteRenderer spriteRenderer;
	
	private void Awake()
	{
		// The object must carry a SpriteRenderer.
		spriteRenderer = GetComponent<SpriteRenderer>();
	}
	
	private void OnTouchDown()
	{
		spriteRenderer.enabled = true;
		
		engine.pressButton(number);
	}

	private void OnTouchUp()
	{
		spriteRenderer.enabled = false;
	}
}
