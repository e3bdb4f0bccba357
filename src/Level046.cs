/*
 * Sliding-number puzzle on nine linked cells. Number tiles call checkNumbers after each swipe. The
 * puzzle is solved when cell05 is empty and the others hold num1 to num9 in order, skipping num5.
 * Solving freezes the tiles, shows the key and plays a sound.
 */
using UnityEngine;

public class Level046 : MonoBehaviour {
	
	public Level046Cell cell01;
	public Level046Cell cell02;
	public Level046Cell cell03;
	public Level046Cell cell04;
	public Level046Cell cell05;
	public Level046Cell cell06;
	public Level046Cell cell07;
	public Level046Cell cell08;
	public Level046Cell cell09;

	private bool isDoorOpened;
	public Animator keyAnimator;
	public bool isNumbersMovable;

	// Use this for initialization
	void Start () 
	{
		isNumbersMovable = true;
	}
	
	// Update is called once per frame
	void Update () 
	{ 
	}

	public void openTheDoor () 
	{
		GameObject.Find ("Exit").GetComponent<Exit> ().open ();
	}

	public void hideWall () 
	{
		Animator wallAnimator = gameObject.GetComponent<Animator> ();
		wallAnimator.SetTrigger ("HideWall");
	}

	public void checkNumbers () 
	{
		// Reads .name on every other cell's item, so whenever cell05 is empty the other eight must
		// be occupied.
		if (!cell05.item)
		{
			if (cell01.item.name.Equals ("num1") && cell02.item.name.Equals ("num2") && cell03.item.name.Equals ("num3") && cell04.item.name.Equals ("num4")
			    && cell06.item.name.Equals ("num6") && cell07.item.name.Equals ("num7") && cell08.item.name.Equals ("num8") && cell09.item.name.Equals ("num9"))
			{
				// Number tiles read this flag and ignore swipes once it is false.
				isNumbersMovable = false;
				keyAnimator.SetTrigger ("ShowKey");
				audio.Play ();
			}
		}
	}
}
