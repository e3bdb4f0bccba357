using UnityEngine;

/// <summary>
/// Counts coals added; the generator needs at least 3.
/// </summary>
public class Level051Flame : MonoBehaviour {

	public int coals;

	// Use this for initialization
	void Start () {
	
		coals = 0;

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void addCoal () 
	{
		coals = coals + 1;

	}
}
