using UnityEngine;

public class Snake : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Touching only plays a sound; the snake has no other reaction here.
	/// </summary>
	void OnTouchDown( Vector2 pos ) {

		audio.Play();
	}
}
