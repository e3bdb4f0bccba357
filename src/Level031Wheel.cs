/*
 * Wheel-balancing puzzle. Every physics step the water tilts by a random storm drift, chosen again
 * every 1.6 seconds, plus the wheel's rotation. Dragging sets the wheel's rotation from the angle
 * between the drag start and the current touch around the wheel's screen position. Keeping the
 * water within ±0.08 for 15 seconds hides the wheel and calls openDelayed_1 on the exit.
 */
using UnityEngine;

public class Level031Wheel : MonoBehaviour {

    Vector2 dragStart;
    Vector2 itemPos;
    float stormDirection;
    float stormUpdateElapsedTime;
    float dz;
    public GameObject water;
	public Animator levelAnimator;
    float dTime = 0;
    bool isActive;

	// Use this for initialization
	void Start () {
	    // The wheel's screen position is taken once at start, and drags are measured around it.
	    itemPos = Camera.main.WorldToScreenPoint(transform.position);
	    stormDirection = 0.1f;
	    stormUpdateElapsedTime = 0;
        dTime = 0;
        isActive = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void FixedUpdate () {
		if (isActive) {
		dz = stormDirection + transform.localRotation.z;
		// Drift that would tilt further past ±0.2 is cancelled, but drift back toward level still
		// applies.
		if ((water.transform.localRotation.z > 0.2f && dz > 0) || (water.transform.localRotation.z < -0.2f && dz < 0))
			dz = 0;
		water.transform.Rotate(new Vector3 (0, 0, dz));
		stormUpdateElapsedTime += Time.deltaTime; 
		if (stormUpdateElapsedTime > 1.6f) {
			stormDirection = UnityEngine.Random.Range (-0.3f, 0.3f);
			stormUpdateElapsedTime = 0;
		}
		if ((water.transform.localRotation.z < 0.08f) &&  (water.transform.localRotation.z > -0.08f)) {
                dTime = dTime + Time.deltaTime;
                if (dTime >= 15) {
                    isActive = false;
					levelAnimator.SetTrigger ("HideWheel");
                    GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
                    audio.Play ();
                }
            } else {
                // Leaving the level band resets the 15-second timer.
                dTime = 0;
            }
		}
	}
	
	void OnTouchDown(Vector2 pos) {
		dragStart = pos - itemPos;
	}
	
	void OnTouchDrag (Vector2 pos) {
		Quaternion rot = Quaternion.FromToRotation (dragStart, pos - itemPos);
		transform.localRotation = rot;
	}
	
	void OnTouchUp() {

	}
}
