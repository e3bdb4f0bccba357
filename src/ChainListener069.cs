/*
 * Each chain listener releases its assigned chain to physics and then hides itself. When all four
 * chains hang free, box2 is released, and after a short delay the scene swaps in the broken-box
 * sprites and enables the follow-up colliders.
 */
using UnityEngine;

public class ChainListener069  : MonoBehaviour
{
	private GameObject chain1;
	private GameObject chain2;
	private GameObject chain3;
	private GameObject chain4;
	/// <summary>
	/// currentChain is the chain this listener frees; chain1 to chain4 are looked up by name so
	/// that every listener can check all of them.
	/// </summary>
	public GameObject currentChain;
	// Use this for initialization
	void Start ()
	{
		chain1 = GameObject.Find ("chain1");
		chain2 = GameObject.Find ("chain2");
		chain3 = GameObject.Find ("chain3");
		chain4 = GameObject.Find ("chain4");
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void chainRemove()
	{
		chain1.audio.Play ();
		currentChain.rigidbody2D.isKinematic = false;
		// The listener deactivates itself so the same chain cannot be released twice.
		this.gameObject.SetActive (false);
		if (!chain1.rigidbody2D.isKinematic && !chain2.rigidbody2D.isKinematic && !chain3.rigidbody2D.isKinematic && !chain4.rigidbody2D.isKinematic) {
						GameObject.Find ("box2").rigidbody2D.isKinematic = false;
			// The 0.4 second delay lets box2 start falling under physics before its sprite is
			// swapped for the broken pieces.
			Invoke("showLom", 0.4f);
				}
			
	}

	/// <summary>
	/// Hides box2 and shows box1 and lom, then enables colliders on lom and d1 to d4 so that those
	/// pieces can be interacted with.
	/// </summary>
	private void showLom ()
	{
		GameObject.Find("box2").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find ("box1").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("lom").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("lom").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("d1").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("d2").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("d3").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("d4").GetComponent<BoxCollider2D> ().enabled = true;
	}
}
