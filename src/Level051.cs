using UnityEngine;

/// <summary>
/// Holds a coal flag and opens the "Exit" object on request.
/// </summary>
public class Level051 : MonoBehaviour {

	public bool isCoalReady;

	// Use this for initialization
	void Start () 
	{
		isCoalReady = false;	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void openDoors () 
	{
		GameObject.Find ("Exit").GetComponent<Exit> ().open ();
	}
}
