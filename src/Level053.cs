/*
 * Memory puzzle behind a curtain. Opening the curtain shows the next screen in requiredSequence
 * and allows button presses. A correct press closes the curtain to continue, or completes the
 * puzzle. A wrong press resets the count and every button cover.
 */
using UnityEngine;

public class Level053 : MonoBehaviour {

	public Exit exit;
	public TweenPosition monitor;
	public GameObject curtain;
	public TweenScale curtainLeft;
	public TweenScale curtainRight;
	public GameObject[] screens;
	public GameObject[] buttons;
	public int[] requiredSequence;
	public bool isButtonTouchable;

	private int solution;
	/// <summary>
	/// -1 means no screen has been shown yet.
	/// </summary>
	private int curScreen = -1;

	public void nextScreen () 
	{
		if (curScreen >= 0)
		{
			// Screens are indexed by requiredSequence values, so each entry must be a valid
			// screens index and the array must have at least screens.Length entries.
			screens [requiredSequence[curScreen]].SetActive(false);
		}

		curScreen++;
		// Wraps around: with 4 screens, the fifth opening shows requiredSequence[0] again.
		if (curScreen >= screens.Length)
		{
			curScreen = 0;
		}

		screens [requiredSequence[curScreen]].SetActive(true);
	}

	public bool pressButton (int index) 
	{
		// Uses curScreen, so it needs openCurtain to have run first.
		if (index == requiredSequence[curScreen])
		{
			solution++;
			// Needs screens.Length correct presses in a row.
			if (solution == screens.Length)
			{
				complete();
			} 
			else 
			{
				closeCurtain();
			}
			return true;
		}

		// Only the count resets; curScreen keeps going. After a miss on screen 2, the next opening
		// shows screen 3 and counting restarts from there.
		solution = 0;
		foreach (GameObject button in buttons)
		{
			button.GetComponent<Button053>().reset();
		}

		closeCurtain();
		return false;
	}

	public void openCurtain () 
	{
		// Opens only when the curtain is fully closed (scale x at least 1), so taps during the
		// closing tween are ignored.
		if (curtainLeft.transform.localScale.x < 1 )
		{
			return;
		}

		nextScreen ();

		curtain.audio.Play();
		curtain.collider2D.enabled = false;
		curtainLeft.PlayForward();
		curtainRight.PlayForward();
		isButtonTouchable = true;
	}

	public void closeCurtain () 
	{
		curtain.audio.Play();
		curtain.collider2D.enabled = true;
		curtainLeft.PlayReverse();
		curtainRight.PlayReverse();
		isButtonTouchable = false;
	}

	private void complete()
	{
		foreach (GameObject button in buttons)
		{
			button.collider2D.enabled = false;		
		}

		curtain.collider2D.enabled = false;
		monitor.PlayForward ();
		audio.Play ();
		exit.openDelayed_05 ();

	}
}
