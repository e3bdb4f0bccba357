using UnityEngine;

public class ShowBox2d032 : MonoBehaviour {

	public GameObject lock1;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Touching this object enables the collider on lock1, so lock1 only becomes touchable after
	/// this one has been touched.
	/// </summary>
	void OnTouchDown( Vector2 pos ) {
		lock1.GetComponent<BoxCollider2D>().enabled = true;
	}
}
