/*
 * Swaps the closed box for this object's open-box sprite, and only after that swap lets the second
 * shovel appear in place of the inventory shovel. Start finds the other objects by scene name, so
 * both public methods need Start to have run first.
 */
using UnityEngine;

public class Box2AndShovelShowScript : MonoBehaviour {

	GameObject box2;
	GameObject box;
	GameObject shovel2;
	GameObject shovel;

	// Use this for initialization
	void Start () 
	{
		box = GameObject.Find ("box");
		box2 = gameObject;
		shovel2 = GameObject.Find ("shovel2");
		shovel = GameObject.Find ("shovel");
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	public void showBox () 
	{
		box.GetComponent<SpriteRenderer> ().enabled = false;
		box2.GetComponent<SpriteRenderer> ().enabled = true;
		box2.audio.Play ();
	}

	public void showShovel2 () 
	{
		// The open-box sprite being visible is the gate: using the shovel before showBox has run
		// changes nothing.
		if (box2.GetComponent<SpriteRenderer> ().enabled)
		{
			shovel2.GetComponent<SpriteRenderer> ().enabled = true;
			shovel2.GetComponent<BoxCollider2D> ().enabled = true;
			shovel2.transform.localPosition = new Vector3 (-1, -2.2f,-1);
			shovel.GetComponent<Entity>().removeFromInventory();
		}

	}
}
