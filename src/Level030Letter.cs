/*
 * A draggable letter for Level030, active only while flags are enabled. Pressing frees it from its
 * place, and dragging moves it while keeping the grab offset. Releasing snaps it onto a free
 * target within 0.2 units or returns it to its start. Every release checks the password again.
 */
using UnityEngine;

public class Level030Letter : MonoBehaviour {
    public Vector3 initialPosition;
    public Vector3 initialRotation;
    public Level030 level;
    public Level030LetterPlace place;
    Vector3 touchDragStartPos;
    bool isPositionApplied = false;
    public string ch;

    void OnTouchDown(Vector2 pos) {
        if (level.isFlagsActive) {
            // Stores the offset between the letter and the touch point, so the letter does not
            // jump under the finger.
            touchDragStartPos = gameObject.transform.position - Camera.main.ScreenToWorldPoint(pos);
            if (place) {
                place.letter = null;
                place = null;
            }
            audio.Play ();
        }
	}
	
	void OnTouchDrag (Vector2 pos) {
        // A letter whose collider is disabled will not follow the drag.
        if (level.isFlagsActive && collider2D.enabled) {
            Vector3 posMove = Camera.main.ScreenToWorldPoint(pos) + touchDragStartPos;
		    transform.position = posMove;
        }
	}

	void OnTouchUp() {
        if (level.isFlagsActive) {
            isPositionApplied = false;
            foreach (GameObject item in level.targetPositions) {
                if (Vector3.Distance(item.transform.position, transform.position) < 0.2f) {
                    // A target only takes the letter if no letter is recorded on it.
                    if (!item.transform.gameObject.GetComponent<Level030LetterPlace>().letter) {
                        transform.position = item.transform.position;
                        transform.localRotation = item.transform.localRotation;
                        transform.localScale = item.transform.localScale;
                        isPositionApplied = true;
                        place = item.transform.gameObject.GetComponent<Level030LetterPlace>();
                        item.transform.gameObject.GetComponent<Level030LetterPlace>().letter = gameObject;
                    }
                }
            }
            if (!isPositionApplied) {
                // If no target took the letter, it gets back the local position and rotation saved
                // in Start and a unit scale.
                transform.localPosition = initialPosition;
                transform.localRotation = Quaternion.Euler(initialRotation);
                transform.localScale = new Vector3(1,1,1);
                audio.Play ();
            } else {
                place.audio.Play ();	
            }

            level.checkFlagsOnBarrels();
        }
	}

    // Use this for initialization
    void Start () {
	// Saves the resting pose that a failed drop returns to.
	initialPosition = transform.localPosition;
	initialRotation = transform.localRotation.eulerAngles;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
