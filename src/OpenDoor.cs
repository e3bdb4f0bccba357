using UnityEngine;

public class OpenDoor : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The exit is opened before this object deactivates itself.
	/// </summary>
	public void doorOpen() {

		GameObject.Find( "Exit" ).GetComponent<Exit>().open();
		gameObject.SetActive( false );
	}
}
