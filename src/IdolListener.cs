/*
 * When triggered, shows the key with a spin and sound. After 2 seconds it slides the idol to x =
 * -3, and after 3 seconds it opens the exit.
 */
using UnityEngine;

public class IdolListener  : MonoBehaviour
{
	private GameObject key;
	// Use this for initialization
	void Start ()
	{
		key = GameObject.Find ("key");
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void showKey()
	{
		key.GetComponent<SpriteRenderer> ().enabled = true;
				TweenRotation.Begin(key, 1, Quaternion.Euler(new Vector3(1,1,359)));
		key.audio.Play ();
		// The idol move starts at 2 seconds and lasts 2 seconds, so the door opens at 3 seconds
		// while the idol is still moving.
		Invoke ("moveIdol", 2f);
		Invoke ("openDoor", 3f);

	}

	private void moveIdol() {
		TweenPosition.Begin(gameObject, 2, new Vector3(-3,gameObject.transform.localPosition.y,gameObject.transform.localPosition.z));
		gameObject.audio.Play ();
	}
	private void openDoor() {
		GameObject.Find ("Exit").GetComponent<Exit>().open();
	}
}
