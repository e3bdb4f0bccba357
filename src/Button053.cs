/*
 * Puzzle button that passes its index to the level and keeps its cover shown only if the level
 * accepted the press.
 */
using UnityEngine;

public class Button053 : MonoBehaviour {

	public Level053 level;
	public int index;
	public GameObject cover;

	private bool isPressed;

	private void OnTouchDown () 
	{
		if (!level.isButtonTouchable)
		{
			return;
		}
		audio.Play ();
		isPressed = level.pressButton (index);
		press ();
	}

	/// <summary>
	/// A rejected press already makes the level reset every cover.
	/// </summary>
	private void OnTouchUp () 
	{
		if (!isPressed)
		{
			reset();
		}
	}

	public void press () 
	{
		cover.SetActive(true);
	}

	public void reset () 
	{
		cover.SetActive(false);
	}
}
