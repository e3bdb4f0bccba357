using UnityEngine;

public class HoseListener029 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Once shown, the hose's collider is turned off so it cannot be clicked again.
	/// </summary>
	public void showHose() {
		gameObject.GetComponent<SpriteRenderer>().enabled = true;
		gameObject.GetComponent<BoxCollider2D>().enabled = false;
	}
}
