using UnityEngine;

public class Level048Tree : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Looks up the scene object named "Exit" each call; that object must exist.
	/// </summary>
	public void openDoor () 
	{
		GameObject.Find ("Exit").GetComponent<Exit> ().open ();
	}
}
