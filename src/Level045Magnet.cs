/*
 * Magnet that moves between grid cells by swipe or, on a short tap, toggles its animator's
 * Position between 0 and 1. The level's isMotionLocked flag blocks new input while a move runs. A
 * successful move tweens to the neighbour cell, and the tween's finish callback makes the level
 * check the magnets and releases the lock; a failed move releases it at once.
 */
using UnityEngine;

public class Level045Magnet : MonoBehaviour {

	private const int DIRECTION_UP = 0;
	private const int DIRECTION_DOWN = 1;
	private const int DIRECTION_LEFT = 2;
	private const int DIRECTION_RIGHT = 3;

	public Level045 level;					// LEVEL
	public Level045Cell cell;				// ТЕКУЩАЯ КЛЕТКА

	public AudioSource soundClick;
	public AudioSource soundMove;

	private Animator selfAnimator;
	private Vector2 sPos;					// Стартовая позиция
	private float vectorDistance;			// Итоговое расстояние
	private float vA;						// Угол между векторами
	private bool isMotionExecuted;			// Выполнено ли движение

    // Use this for initialization
    void Start () 
	{
		selfAnimator = gameObject.GetComponent<Animator> ();
	}

    // Update is called once per frame
    void Update () 
	{
		
	}

	/// <summary>
	/// Reached through the tween's EventDelegate by its method name, so renaming it breaks the
	/// callback.
	/// </summary>
	public void checkMagnets () 
	{
		level.checkMagnets ();
		level.isMotionLocked = false;
	}

	/// <summary>
	/// A move needs a neighbour cell with no item. Occupancy is moved at once, before the 0.1 s
	/// tween ends, so each cell holds at most one item.
	/// </summary>
	private void move (int direction) 
	{
		if (cell)
		{
			isMotionExecuted = false;
			switch (direction)
			{
			case DIRECTION_RIGHT:
				if (cell.cellRight && !cell.cellRight.item)
				{
					soundMove.Play ();
					TweenPosition.Begin ( gameObject, 0.1f, cell.cellRight.gameObject.transform.localPosition).AddOnFinished(new EventDelegate(this, "checkMagnets"));
					cell.item = null;
					cell = cell.cellRight;
					cell.item = gameObject;
					isMotionExecuted = true;
				}
				break;
			case DIRECTION_LEFT:
				if (cell.cellLeft && !cell.cellLeft.item)
				{
					soundMove.Play ();
					TweenPosition.Begin ( gameObject, 0.1f, cell.cellLeft.gameObject.transform.localPosition).AddOnFinished(new EventDelegate(this, "checkMagnets"));
					cell.item = null;
					cell = cell.cellLeft;
					cell.item = gameObject;
					isMotionExecuted = true;
				}
				break;
			case DIRECTION_UP:
				if (cell.cellUp && !cell.cellUp.item)
				{
					soundMove.Play ();
					TweenPosition.Begin ( gameObject, 0.1f, cell.cellUp.gameObject.transform.localPosition).AddOnFinished(new EventDelegate(this, "checkMagnets"));
					cell.item = null;
					cell = cell.cellUp;
					cell.item = gameObject;
					isMotionExecuted = true;
				}
				break;
			case DIRECTION_DOWN:
				if (cell.cellDown && !cell.cellDown.item)
				{
					soundMove.Play ();
					TweenPosition.Begin ( gameObject, 0.1f, cell.cellDown.gameObject.transform.localPosition).AddOnFinished(new EventDelegate(this, "checkMagnets"));
					cell.item = null;
					cell = cell.cellDown;
					cell.item = gameObject;
					isMotionExecuted = true;
				}
				break;
			}

			// No tween was started, so no callback will unlock; release the lock here.
			if (!isMotionExecuted) 
			{
				level.isMotionLocked = false;
			}
		}
	}

	private void OnTouchDown (Vector2 pos) 
	{
		soundClick.Play ();
		sPos = pos;
	}

	private void OnTouchUp (Vector2 pos) 
	{
		if (!level.isMotionLocked)
		{
			// Locked before the direction is known; the move or its tween callback releases it.
			level.isMotionLocked = true;

			// Get vector angle
			vA = Mathf.Atan2(pos.y - sPos.y, pos.x - sPos.x) * (180 / Mathf.PI);

			// Find vector distance
			vectorDistance = Vector2.Distance (sPos, pos);
			// Releases within 50 units of the start count as a tap; animator values other than 0
			// and 1 are left as they are.
			if (vectorDistance <= 50f) 
			{
				switch (selfAnimator.GetInteger ("Position")) 
				{
				case 0:
					selfAnimator.SetInteger ("Position", 1);
					break;
				case 1:
					selfAnimator.SetInteger ("Position", 0);
					break;
				}
			} 
			else if ((vA >= 0 && vA < 45) || (vA < 0 && vA > -45)) 
			{
				// Every angle lands in one branch: exactly 45 goes up, -45 and -135 go down, 135
				// and 180 go left. Example: (100,100) to (100,180) is 80 long at 90 degrees, so
				// up.
				move(DIRECTION_RIGHT);
			} 
			else if (vA >= 45f && vA < 135) 
			{
				move(DIRECTION_UP);
			} 
			else if ((vA >= 135f && vA <= 180) || (vA < -135f && vA >= -180)) 
			{
				move(DIRECTION_LEFT);
			} 
			else if (vA >= -135f && vA <= -45) 
			{
				move(DIRECTION_DOWN);
			}
		}
	}

}
