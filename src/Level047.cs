/*
 * Sliding-door puzzle on eight linked cells. Parts call checkNumbers after each swipe. The puzzle
 * is solved when cell06 is empty and the others hold door01 to door08 in order, skipping door06.
 * Solving freezes the parts and enables a collider so the assembled door can be touched.
 */
using UnityEngine;

public class Level047 : MonoBehaviour {

	public Level047Cell cell01;
	public Level047Cell cell02;
	public Level047Cell cell03;
	public Level047Cell cell04;
	public Level047Cell cell05;
	public Level047Cell cell06;
	public Level047Cell cell07;
	public Level047Cell cell08;

	private bool isDoorOpened;
	public Animator keyAnimator;
	public bool isNumbersMovable;
	public BoxCollider2D collider;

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
		audio.Play ();
		Animator wallAnimator = gameObject.GetComponent<Animator> ();
		wallAnimator.SetTrigger ("HidePuzzle");
	}

	public void checkNumbers () 
	{
		// Reads .name on the other seven cells' items, so they must all be occupied whenever
		// cell06 is empty.
		if (!cell06.item)
		{
			if (cell01.item.name.Equals ("door01") && cell02.item.name.Equals ("door02") && cell03.item.name.Equals ("door03") && cell04.item.name.Equals ("door04")
			    && cell05.item.name.Equals ("door05") && cell07.item.name.Equals ("door07") && cell08.item.name.Equals ("door08"))
			{
				isNumbersMovable = false;
				// Turns on touch input for the finished door; the pieces stay frozen.
				collider.enabled = true;
			}
		}
	}
}
