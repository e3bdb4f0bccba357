using UnityEngine;

/// <summary>
/// Grid node; neighbours are null at the edge and item is null when empty.
/// </summary>
public class Level047Cell : MonoBehaviour {
	
	public Level047Cell cellUp;
	public Level047Cell cellDown;	
	public Level047Cell cellLeft;
	public Level047Cell cellRight;
	public GameObject item;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
