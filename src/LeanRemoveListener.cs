/*
 * Handles removing piles, presumably of earth. Each small pile shrinks to nothing, and once both
 * l1_0 and l1_1 are below full height, the shovel leaves the inventory and the hand is revealed.
 * The main pile shrinks only once the torch particles are visible, and then the exit opens after a
 * delay.
 */
using UnityEngine;

public class LeanRemoveListener : MonoBehaviour
{
	private GameObject shovel1;
	private GameObject shovel;
	private GameObject hand;
	private GameObject l1_0;
	private GameObject l1_1;
	// Use this for initialization
	void Start ()
	{
		shovel = GameObject.Find ("shovel");
		shovel1 = GameObject.Find ("shovel1");
		hand = GameObject.Find ("hand");
		l1_0= GameObject.Find ("l1_0");
		l1_1= GameObject.Find ("l1_1");
	}

	// Update is called once per frame
	void Update ()
	{

	}

	public void RemoveLean()
	{
		this.gameObject.audio.Play ();
		// Dropping y to 0.99 at once, before the one-second tween, makes this pile count as
		// removed in the check below on the same call.
		this.gameObject.transform.localScale = new Vector3 (1, 0.99f, 1);
		TweenScale.Begin (this.gameObject, 1f, new Vector3 (this.gameObject.transform.localScale.x, 0f, 1));
		// l1_0 is tested by world (lossy) scale and l1_1 by local scale; both need y below 1,
		// meaning both piles have been started.
		if (l1_0.transform.lossyScale.y < 1) {
			if(l1_1.transform.localScale.y < 1)
			{
			    shovel.GetComponent<Entity>().removeFromInventory();
			    shovel1.GetComponent<SpriteRenderer>().enabled = true;
				hand.GetComponent<SpriteRenderer>().enabled = true;
				hand.GetComponent<BoxCollider2D>().enabled = true;
			}
		}
	}

	public void RemoveLeanMain()
	{
		// Nothing happens until the fireTorch1 particle renderer has been enabled, which
		// ShowTorch074 does.
		if(GameObject.Find ("fireTorch1").particleSystem.renderer.enabled)
		{
			this.gameObject.audio.Play ();
			GameObject.Find ("bus").audio.Play ();
			GameObject.Find ("l22").GetComponent<SpriteRenderer> ().enabled = true;
			TweenScale.Begin (this.gameObject, 2f, new Vector3 (this.gameObject.transform.localScale.x, 0f, 1));
			GameObject.Find("Exit").GetComponent<Exit>().openDelayed_2();
		}
	}
}
