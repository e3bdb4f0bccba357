using UnityEngine;

/// <summary>
/// Grid node; neighbours are null at the edge and item is null when the cell is empty.
/// </summary>
public class Level046Cell : MonoBehaviour {

	public Level046Cell cellUp;
	public Level046Cell cellDown;
	public Level046Cell cellLeft;
	public Level046Cell cellRight;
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
