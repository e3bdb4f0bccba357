/*
 * Runs a shovel-then-rope sequence. The shovel works only while both the shovel and the rope are
 * in the inventory, and it shows the cover. The rope, used once the cover shows, puts a rope on
 * the scene. Touching that rope starts a drag that stretches ropePlaced_0 upward, and reaching the
 * wheel fixes both placed ropes and hides the scene rope. Once ropePlaced_1 is active, touches are
 * ignored.
 */
using UnityEngine;

public class Hole016 : MonoBehaviour 
{
    public Entity shovel, rope;
    public GameObject cover;
    public GameObject ropeOnScene;
    public GameObject ropePlaced_0, ropePlaced_1;
    public GameObject wheel;

    private bool isDragRope = false;
    private float ropeScale;
    private Vector2 dragPos;

    void OnInventoryClick(Entity entity)
    {
        if (entity.Equals(shovel))
        {
            if (shovel.IsInInventory && rope.IsInInventory)
            {
                shovel.removeFromInventory();
                cover.SetActive(true);
            }
        }
        else if (entity.Equals(rope))
        {
            if (cover.activeSelf)
            {
                rope.removeFromInventory();
                ropeOnScene.SetActive(true);
            }
        }
    }

    void OnTouchDown(Vector2 pos)
    {
        if (ropePlaced_1.activeSelf) { return; }

        if (ropeOnScene.activeSelf)
        {
            ropeScale = 0;
            ropePlaced_0.SetActive(true);
            ropePlaced_0.transform.localScale = new Vector3(1, ropeScale, 1);

            dragPos = pos;

            isDragRope = true;
            audio.Play();
        }
    }

    void OnTouchDrag(Vector2 pos)
    {
        if (isDragRope)
        {
            // Vertical scale grows with upward screen distance and is full at 200 pixels, so
            // dragging 100 pixels up gives 0.5; dragging downward clamps it to 0.
            ropeScale = Mathf.Clamp01((pos.y - dragPos.y) / 200);
            ropePlaced_0.transform.localScale = new Vector3(1, ropeScale, 1);

            GameObject go = ExtraManager.Instance.hit(pos, true);

            // A hit on the wheel ends the drag with the rope at full length.
            if (wheel.Equals(go))
            {
                isDragRope = false;
                ropePlaced_0.transform.localScale = new Vector3(1, 1, 1);
                
                ropePlaced_0.SetActive(true);
                ropePlaced_1.SetActive(true);
                
                ropeOnScene.SetActive(false);

                audio.Play();
            }

            print("dragRope: " + go);
        }
    }

    void OnTouchUp()
    {
        if (isDragRope)
        {
            isDragRope = false;
            // Releasing before the wheel hides the partial rope, so the next drag starts again
            // from zero.
            ropePlaced_0.SetActive(false);
            audio.Play();
        }
    }
}
