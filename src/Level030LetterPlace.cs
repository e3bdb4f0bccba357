using UnityEngine;

/// <summary>
/// letter holds the letter now sitting here, or null when the place is empty.
/// </summary>
public class Level030LetterPlace : MonoBehaviour {
    public GameObject letter;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
