using UnityEngine;

public class LeftShar : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Shows the ball at full color and disables its collider so it can only be lit once.
	/// </summary>
	public void setColor() {

		gameObject.GetComponent<SpriteRenderer>().color = Color.white;
		gameObject.GetComponent<BoxCollider2D>().enabled = false;
		
	}
}
