/*
 * Each click on this shovel item, once it is at or above y = -1.3, hides it and puts the real
 * shovel into the inventory. Each click also shrinks the main fire by 0.1, and when the fire is
 * too small it is put out and the exit opens.
 */
using UnityEngine;

public class ShovelListener059 : MonoBehaviour {
	private GameObject shovel;
	private GameObject fire;

	private float pointMaxY = -1.3f;

	void Start () {
		shovel = GameObject.Find ("shovel");
		fire = GameObject.Find ("fire_main");
	}
	void Update () {
	
	}

	void OnTouchClick() {
		if (gameObject.transform.localPosition.y >= pointMaxY) {
			gameObject.GetComponent<SpriteRenderer>().enabled = false;
			gameObject.GetComponent<BoxCollider2D>().enabled = false;
			shovel.transform.localPosition = new Vector3(-0.1f, -1.6f, 0);
			shovel.GetComponent<Entity> ().PickUp ();
			// Example: scale 0.6 tweens to 0.5 and then to 0.4; the next click finds 0.4, which is
			// not above 0.4, so the fire is switched off and the door opens one second later.
			if(fire.transform.localScale.x > 0.4f)
			    TweenScale.Begin(fire, 0.5f, new Vector3(fire.transform.localScale.x - 0.1f,fire.transform.localScale.x - 0.1f,fire.transform.localScale.x - 0.1f));
			else {
				fire.SetActive(false);
				Invoke("OpenDoor", 1f);
			}
		}
	}

	private void OpenDoor() {
		GameObject.Find ("Exit").GetComponent<Exit>().open();
	}
}
