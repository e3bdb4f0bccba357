/*
 * Lever that shows the next digit and sign from two sequences on each click, then after the last
 * one shows nothing once and starts over.
 */
using UnityEngine;

public class Lever052 : MonoBehaviour {

	public GameObject lever;
	public GameObject numbersGroup;
	public GameObject signPlus;
	public GameObject signMinus;

	public string numberSequence;
	public string signSequence;

	private int lenght;
	private int index;

	private GameObject[] numbers;

	void Awake () 
	{
		// Children are taken in order, so digit d lights child d; each character of numberSequence
		// must be a digit with a matching child.
		numbers = ExtraManager.Instance.getChildren (numbersGroup.transform);
		// signSequence must be at least this long; characters other than + and - show no sign.
		lenght = numberSequence.Length;
	}

	private void OnTouchClick () 
	{
		action ();
	}

	private void action () 
	{
		lever.GetComponent<Animator>().SetTrigger ("click");
		clear ();

		// With "38", clicks show 3, then 8, then a blank display while index resets, then 3 again.
		if (index < lenght)
		{
			int number = int.Parse(numberSequence.Substring(index, 1));
			numbers [number].SetActive (true);
			string sign = signSequence.Substring(index, 1);
			if (sign == "+")
			{
				signPlus.SetActive(true);
			}
			else if (sign == "-")
			{
				signMinus.SetActive(true);
			}
			index++;
		}
		else 
		{
			index = 0;
		}
	}

	private void clear () 
	{
		foreach (GameObject num in numbers)
		{
			num.SetActive(false);
		}
		signPlus.SetActive(false);
		signMinus.SetActive(false);
	}
}
