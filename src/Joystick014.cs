/*
 * A touch joystick that pushes a physics item. Touch down makes the item non-kinematic and stores
 * the joystick's screen position, and drag updates the touch point. While active, each FixedUpdate
 * adds a force along the touch offset and turns the item. Release freezes the item again, and
 * OnFinished disables input, plays "hide" and reports to the level.
 */
using UnityEngine;

public class Joystick014 : MonoBehaviour
{
    public Level014 level;
    public GameObject item;
    public float powerMultiplier = 0.1f;
    public Collider2D finishListener;
    public float rotationCorrection;
    public bool isInverse = false;
    public Animator animator;

    private bool toUpdate = false;
    private Vector2 touchPos;
    private Vector2 joystikPos;

    void FixedUpdate()
    {
        if (toUpdate)
        {
            Vector2 direction = getDirection();
            item.rigidbody2D.AddForce(direction);

            if (!isInverse)
            {
                // Rotation goes from the joystick's screen-position vector to the force direction,
                // or the reverse when isInverse is set, and rotationCorrection degrees are then
                // added about z.
                item.transform.localRotation = Quaternion.FromToRotation(joystikPos, direction);
            }
            else
            {
                item.transform.localRotation = Quaternion.FromToRotation(direction, joystikPos);
            }

            item.transform.Rotate(0, 0, rotationCorrection);
        }
    }

    Vector2 getDirection()
    {
        // Force is the offset in screen pixels times powerMultiplier, so a touch 100 pixels right
        // with 0.1 gives (10, 0).
        Vector2 direction = touchPos - joystikPos;
        direction *= powerMultiplier;
        return direction;
    }

    public void OnFinished()
    {
        print("finish!");
        item.rigidbody2D.isKinematic = true;
        collider2D.enabled = false;
        toUpdate = false;
        
        animator.SetTrigger("hide");
        level.puzzleComplete();
    }

    void OnTouchDown(Vector2 pos)
    {
        toUpdate = true;
        item.rigidbody2D.isKinematic = false;

        touchPos = pos;
        joystikPos = Camera.main.WorldToScreenPoint(transform.position);
    }
    
    void OnTouchDrag(Vector2 pos)
    {
        // After OnFinished disables the collider, drags no longer refresh the input.
        if (!collider2D.enabled) { return; }

        toUpdate = true;

        touchPos = pos;
    }

    void OnTouchUp(Vector2 pos)
    {
        toUpdate = false;
        item.rigidbody2D.isKinematic = true;
        touchPos = Vector2.zero;
    }

}
