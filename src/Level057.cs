/*
 * Completes once every flask under flaskGroup holds its required value: it locks the flasks, plays
 * a sound and fires the complete trigger.
 */
using UnityEngine;

public class Level057 : MonoBehaviour {

	public GameObject flaskGroup;
	
	private Flask057[] flasks;

	void Awake()
	{
		flasks = flaskGroup.GetComponentsInChildren<Flask057> ();
	}

	public void onFlaskFilled()
	{
		// One unfilled flask stops the check.
		foreach (Flask057 flask057 in flasks)
		{
			if (!flask057.isFilled())
			{
				return;
			}
		}
		complete ();
	}
	
	private void complete()
	{
		foreach (Flask057 flask057 in flasks)
		{
			flask057.collider2D.enabled = false;
		}
		audio.Play ();
		GetComponent<Animator> ().SetTrigger ("complete");
	}
}
