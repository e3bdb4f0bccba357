/*
 * Letter-flag puzzle state. checkFlagsOnBarrels joins the ch values of the letters in places, in
 * array order. When the result equals targetPassword it opens the exit and stops letter dragging.
 */
using UnityEngine;

public class Level030 : MonoBehaviour {

    public GameObject[] targetPositions;
    public Level030LetterPlace[] places;
    bool isDoorReadyToOpen = false;
    public bool isFlagsActive = false;
    public string targetPassword;
    string currentPassword;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void checkFlagsOnBarrels() {
        currentPassword = string.Empty;

        foreach (Level030LetterPlace place in places) {
            // Empty places are skipped, so letters in places 0 and 2 alone form a two-letter word.
            if (place.letter) {
                currentPassword += place.letter.GetComponent<Level030Letter>().ch;
            }
        }

        if (currentPassword.Equals(targetPassword)) {
            GameObject.Find("Exit").GetComponent<Exit>().open();
            isFlagsActive = false;
        }
    }

}
