/*
 * Waits until every character under charsGroup is enabled, then locks them, plays the label tween
 * and opens the exit.
 */
using UnityEngine;

public class Level050 : MonoBehaviour {

	public Exit exit;
	public GameObject charsGroup;
	public GameObject label;		
	
	private Char050[] chars;

	void Awake()
	{
		chars = charsGroup.GetComponentsInChildren<Char050> ();
	}

	public void onCharEnable()
	{
		// Any disabled character ends the check early; an empty group completes at once.
		foreach (Char050 char050 in chars)
		{
			if (!char050.isEnabled)
			{
				return;
			}
		}
		complete ();
	}

	private void complete()
	{
		foreach (Char050 char050 in chars)
		{
			char050.collider2D.enabled = false;
		}

		label.GetComponent<TweenScale>().PlayForward();
		exit.open();

	}
}
