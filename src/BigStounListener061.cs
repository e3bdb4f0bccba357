/*
 * Rotates a big stone a little on each touch. After enough touches it enables and plays the
 * "Entity" object, shows three hidden stones, and hides itself.
 */
using UnityEngine;

public class BigStounListener061 : MonoBehaviour
{
	private GameObject stoun6;
	private GameObject stoun7;
	private GameObject stoun8;

	private int touchCount = 0;
	private float rotation = 2;

	/// <summary>
	/// The three stones are looked up while still active and only then hidden, because
	/// GameObject.Find does not return inactive objects.
	/// </summary>
	void Start ()
	{
		stoun6 = GameObject.Find ("stoun6");
		stoun7 = GameObject.Find ("stoun7");
		stoun8 = GameObject.Find ("stoun8");

		stoun6.SetActive (false);
		stoun7.SetActive (false);
		stoun8.SetActive (false);
	}

	void Update ()
	{
	
	}

	void OnTouchDown (Vector2 pos)
	{
		        this.audio.Play ();
				rotation++;
				TweenRotation.Begin(gameObject, 0.1f, Quaternion.Euler(new Vector3(1,1,rotation)));
		// touchCount is checked before it is incremented, so the release happens on the eighth
		// touch (count 7).
		if (touchCount >= 7) {
			GameObject.Find ("Entity").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find("Entity").audio.Play();
			stoun6.SetActive (true);
			stoun7.SetActive (true);
			stoun8.SetActive (true);		
			gameObject.SetActive (false);

				}
		touchCount++;
	}
}
