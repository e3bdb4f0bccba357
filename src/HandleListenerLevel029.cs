using UnityEngine;

public class HandleListenerLevel029 : MonoBehaviour {

	GameObject hose;
	GameObject water;
	GameObject box;
	float currentPositionWater = -2.1f;
	public int step = 0;

	// Use this for initialization
	void Start () {
		hose = GameObject.Find ("hose");
		water = GameObject.Find ("water");
		box = GameObject.Find ("box");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Each pull while the hose shows lowers the water by 0.2; after 6 pumps (from -2.1 to -3.3)
	/// the box becomes clickable. Without the hose, or after the sixth pump, the pull only plays a
	/// sound.
	/// </summary>
	void OnTouchDown(Vector2 pos) {
		TweenRotation.Begin (gameObject, 0.2f, Quaternion.Euler (new Vector3 (0, 0, 20)));
		if (hose.GetComponent<SpriteRenderer>().enabled && step < 6) {
			hose.audio.Play ();
			step ++;
			currentPositionWater -= 0.2f;
			TweenPosition.Begin(water, 0.3f, new Vector3(0, currentPositionWater, -0.6f));
		} else {
			audio.Play ();
		}
		
		if (step >= 6) {
			box.GetComponent<BoxCollider2D>().enabled = true;
		}
	}
	
	void OnTouchUp() {
		TweenRotation.Begin (gameObject, 0.1f, Quaternion.Euler (new Vector3 (0, 0, 0)));
	}
}
