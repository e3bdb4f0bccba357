/*
 * Flask whose fill level moves one step per tap, bouncing between empty and full, and reports to
 * the level whenever it matches its required value.
 */
using UnityEngine;

public class Flask057 : MonoBehaviour {

	public Level057 level;
	public GameObject content;
	public int requiredValue;

	/// <summary>
	/// Starts at 0, but value starts at maxValue, so the first tap sets it to -1.
	/// </summary>
	int action;
	int value = 6;
	int maxValue = 6;

	void OnTouchDown () 
	{
		if (value == 0) 
		{
			action = 1;
		} 
		else if (value == maxValue)
		{
			action = -1;
		}

		value += action;
		
		// The 0.3 offset keeps a sliver showing when empty: value 0 gives 0.3/6.3, about 0.05.
		float lvl = (value + 0.3f) / (maxValue + 0.3f);
		content.transform.localScale = new Vector3 (1, lvl, 1);
		audio.Play ();
		
		if (isFilled ())
		{
			level.onFlaskFilled ();
		}
	}

	public bool isFilled () 
	{
		return value == requiredValue;
	}
}
