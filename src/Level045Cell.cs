using UnityEngine;

/// <summary>
/// A grid cell with links to its neighbours and the item it currently holds; null means the cell is
/// empty.
/// </summary>
public class Level045Cell : MonoBehaviour {

	public Level045Cell cellUp;
	public Level045Cell cellDown;
	public Level045Cell cellLeft;
	public Level045Cell cellRight;

	public GameObject item;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


}
