/*
 * Counts stones added on this side, plays a sound and nudges itself 0.05 down over 0.3 s.
 */
using UnityEngine;

public class StounListener : MonoBehaviour {

	public int count = 0;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void addStoun() {

		audio.Play();
		count++;

		// The count is compared with == 5 after this side's increment, so the fifth stone on
		// whichever side finishes last opens the exit. Counts above 5 no longer match.
		if( GameObject.Find( "left" ).GetComponent<StounListener>().count == 5 && GameObject.Find( "right" ).GetComponent<StounListener>().count == 5 ) {

			GameObject.Find("Exit").GetComponent<Exit>().openDelayed_05();

		}

		TweenPosition.Begin( gameObject, 0.3f, new Vector3( gameObject.transform.localPosition.x, gameObject.transform.localPosition.y - 0.05f, gameObject.transform.localPosition.z ) );

	}
}
