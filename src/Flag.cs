/*
 * Drag and drop for a flag that can be set onto a barrel. Touch down stores the offset between the
 * flag and the touch and frees any barrel it held. Drag moves the flag by that offset, and release
 * snaps it to a free target within 0.5 units or returns it to its initial pose. After release the
 * level checks all barrels. Every handler does nothing while the level's isFlagsActive is false.
 */
using UnityEngine;

public class Flag : MonoBehaviour 
{
    public Vector3 initialPosition;
    public Vector3 initialRotation;
    public Level018 level;
    public bool isRightFlag;
    public Barrel barrel;

    private Vector3 touchDragStartPos;
    private bool isPositionApplied = false;


    void OnTouchDown(Vector2 pos)
    {
        if (level.isFlagsActive)
        {
            // Keeping this offset stops the flag from jumping so that its center sits under the
            // finger.
            touchDragStartPos = this.gameObject.transform.position - Camera.main.ScreenToWorldPoint(pos);
            if (barrel)
            {
                // Clearing both sides of the link lets another flag take the barrel once this one
                // is lifted.
                barrel.flag = null;
                barrel = null;
            }
        }
    }

    void OnTouchDrag(Vector2 pos)
    {
        if (level.isFlagsActive && this.collider2D.enabled)
        {
            Vector3 newVector = Camera.main.ScreenToWorldPoint(pos) + touchDragStartPos;
            this.transform.position = newVector;
        }
    }

    void OnTouchUp()
    {
        if (level.isFlagsActive)
        {
            isPositionApplied = false;
            foreach (GameObject targetPosition in level.targetPositions)
            {
                // Each target must carry a Barrel component, and a target is free when that barrel
                // holds no flag.
                if(Vector3.Distance(targetPosition.transform.position, this.transform.position) < 0.5 && !targetPosition.transform.gameObject.GetComponent<Barrel>().flag)
                {
                    this.transform.position = targetPosition.transform.position;
                    this.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 90));
                    this.transform.localScale = targetPosition.transform.localScale;
                    isPositionApplied = true;
                    barrel = targetPosition.transform.gameObject.GetComponent<Barrel>();
                    targetPosition.transform.gameObject.GetComponent<Barrel>().flag = this.gameObject;
                    barrel.audio.Play();
                }
            }

            if (!isPositionApplied)
            {
                // No free target was close enough, so the flag goes back to its inspector-set
                // position and rotation at unit scale.
                this.transform.localPosition = initialPosition;
                this.transform.localRotation = Quaternion.Euler(initialRotation);
                this.transform.localScale = new Vector3(1f, 1f, 1f);
                this.audio.Play();
            }
            level.checkFlagsOnBarrels();
        }
    }

	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
}
