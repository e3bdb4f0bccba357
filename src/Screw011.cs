/*
 * Turns a screw by dragging around its screen center and adds up the turned angle in rotate. Past
 * requiredRotation it unscrews, tells the wall, and flies off under physics with a random push and
 * spin.
 */
using UnityEngine;

public class Screw011 : MonoBehaviour 
{
    public float requiredRotation;
    public Wall011 wall;

    [SerializeField]
    private float rotate;

    Vector2 itemPos;
    Vector2 dragStart;
    Vector2 drag;

    Quaternion startRotation;

    void OnTouchDown(Vector2 pos)
    {
        itemPos = Camera.main.WorldToScreenPoint(transform.position);
        // Offsets are taken from the screw's screen center, so the rotation follows the drag angle
        // around it.
        dragStart = pos - itemPos;
        startRotation = transform.localRotation;
    }

    void OnTouchDrag(Vector2 pos)
    {
        if (!collider2D.enabled) { return; }
        float prevRotation = transform.localRotation.eulerAngles.z;

        drag = pos - itemPos;

        // The new rotation is applied relative to the pose at touch down.
        Quaternion myQuaternion = Quaternion.FromToRotation(dragStart, drag); 
        myQuaternion *= startRotation;
        transform.localRotation = myQuaternion;
        float newRotation = transform.localRotation.eulerAngles.z;

        float rotateOffset = newRotation - prevRotation;

        // Euler z wraps between 0 and 360, so a jump of more than 45 degrees, such as 359 to 1, is
        // treated as a wrap and ignored.
        if (Mathf.Abs(rotateOffset) > 45)
        {
            rotateOffset = 0.0f;
        }
       
        rotate += rotateOffset;

        // Turning back below zero snaps the visual rotation to zero, while rotate keeps its
        // negative total.
        if (rotate < 0)
        {
            print("reset");
            transform.localRotation = Quaternion.Euler(Vector3.zero);
        }

        // unscrew disables the collider, and the early return then blocks any further call.
        if (rotate > requiredRotation)
        {
            unscrew();
        }
    }

    private void unscrew()
    {
        wall.audio.Play();

        wall.onUnscrew();
        collider2D.enabled = false;
        rigidbody2D.isKinematic = false;
        rigidbody2D.AddForce( new Vector2( UnityEngine.Random.Range(-50,50), 100));
        rigidbody2D.AddTorque( UnityEngine.Random.Range(-200,200));
    }
}
