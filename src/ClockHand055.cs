/*
 * Drag-rotated minute hand that turns the hour hand by one twelfth of each change, and on release
 * checks both hands against target rotations. Awake stores the rotations set in the scene as those
 * targets, then hides both hands and zeroes their rotations. The drag uses the hand's screen
 * position as the pivot.
 */
using UnityEngine;

public class ClockHand055 : MonoBehaviour {

	public Animator clocks;
	public GameObject littleClockHand;
	public float hoursAngleRange;
	public float minutesAngleRange;

	private Quaternion requiredHoursAngle;
	private Quaternion requiredMinutesAngle;
	private Vector2 itemPos;
	private Vector2 dragStart;
	private Vector2 drag;
	private Quaternion startRotation;

	private void Awake () {
		// Computed once, so the pivot assumes the hand does not move on screen afterwards.
		itemPos = Camera.main.WorldToScreenPoint(transform.position);

		requiredHoursAngle = littleClockHand.transform.localRotation;
		requiredMinutesAngle = transform.localRotation;

		gameObject.SetActive (false);
		littleClockHand.gameObject.SetActive (false);

		transform.localRotation = Quaternion.Euler (Vector3.zero);
		littleClockHand.transform.localRotation = Quaternion.Euler (Vector3.zero);
	}

	private void OnTouchDown (Vector2 pos) {
		dragStart = pos - itemPos;
		startRotation = transform.localRotation;
	}

	private void OnTouchDrag (Vector2 pos) {
		if (!collider2D.enabled)
		{
			return;
		}

		drag = pos - itemPos;

		// Rotation from the touch-down vector to the current one, applied on top of the rotation
		// held at touch-down.
		Quaternion deltaRotation = Quaternion.FromToRotation(dragStart, drag);
		deltaRotation *= startRotation;

		// The change since the previous drag event, read before the new rotation is assigned.
		Quaternion offsetRotation = Quaternion.Inverse (transform.localRotation) * deltaRotation;

		transform.localRotation = deltaRotation;

		Vector3 offsetEuler = offsetRotation.eulerAngles;

		// eulerAngles.z lies in [0, 360), so a small backward turn reads as e.g. 350; it becomes
		// -10, and after dividing by 12 the hour hand turns about -0.83.
		if (offsetEuler.z > 300)
		{
			offsetEuler.z = (-360) + offsetEuler.z;
		}
		
		offsetEuler.z /= 12;
		littleClockHand.transform.Rotate (offsetEuler);
	}

	private void OnTouchUp () {

		float hoursAngle = Quaternion.Angle (littleClockHand.transform.localRotation, requiredHoursAngle);
		float minutesAngle = Quaternion.Angle (transform.localRotation, requiredMinutesAngle);

		if (hoursAngle < hoursAngleRange && minutesAngle < minutesAngleRange)
		{
			clocks.audio.Play();
			clocks.SetTrigger ("hide");
		}
	}
}
