/*
 * Sliding tile that reads a swipe direction on release and moves one cell that way if that
 * neighbour is empty. After every release it asks the level to check the solution. Unlike the
 * magnet, it has no motion lock and no tap threshold; it only obeys level.isNumbersMovable.
 */
using UnityEngine;

public class Level046Number : MonoBehaviour {

	public Level046 level;					// LEVEL
	public Level046Cell cell;				// ТЕКУЩАЯ КЛЕТКА

	public AudioSource soundClick;
	private const int DIRECTION_UP = 0;
	private const int DIRECTION_DOWN = 1;
	private const int DIRECTION_LEFT = 2;
	private const int DIRECTION_RIGHT = 3;
	private Vector2 sPos;					// Стартовая позиция
	private float vA;						// Угол между векторами
	public AudioSource soundMove;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	public void checkNumbers () 
	{
		level.checkNumbers ();
	}

	/// <summary>
	/// Occupancy moves to the new cell at once, so the check that follows sees the new layout while
	/// the tween is still playing.
	/// </summary>
	private void move (int direction) 
	{
		if (cell)
		{
			switch (direction)
			{
			case DIRECTION_RIGHT:
				if (cell.cellRight && !cell.cellRight.item)
				{
					soundMove.Play();
					// The 0.1 s tween only animates the move; nothing waits for it to finish.
					TweenPosition.Begin ( gameObject, 0.1f, cell.cellRight.gameObject.transform.localPosition);
					cell.item = null;
					cell = cell.cellRight;
					cell.item = gameObject;
				}
				break;
			case DIRECTION_LEFT:
				if (cell.cellLeft && !cell.cellLeft.item)
				{
					soundMove.Play();
					TweenPosition.Begin ( gameObject, 0.1f, cell.cellLeft.gameObject.transform.localPosition);
					cell.item = null;
					cell = cell.cellLeft;
					cell.item = gameObject;
				}
				break;
			case DIRECTION_UP:
				if (cell.cellUp && !cell.cellUp.item)
				{
					soundMove.Play();
					TweenPosition.Begin ( gameObject, 0.1f, cell.cellUp.gameObject.transform.localPosition);
					cell.item = null;
					cell = cell.cellUp;
					cell.item = gameObject;
				}
				break;
			case DIRECTION_DOWN:
				if (cell.cellDown && !cell.cellDown.item)
				{
					soundMove.Play();
					TweenPosition.Begin ( gameObject, 0.1f, cell.cellDown.gameObject.transform.localPosition);
					cell.item = null;
					cell = cell.cellDown;
					cell.item = gameObject;
				}
				break;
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
		if (level.isNumbersMovable)
		{
			// Get vector angle
			vA = Mathf.Atan2(pos.y - sPos.y, pos.x - sPos.x) * (180 / Mathf.PI);
			
			// All comparisons are strict. A tap with no movement gives Atan2(0,0) = 0 and matches
			// no branch, so nothing moves; the exact angles ±45, ±135 and 180 also select nothing.
			if ((vA > 0 && vA < 45) || (vA < 0 && vA > -45)) 
			{
				move(DIRECTION_RIGHT);
			} 
			else if (vA > 45f && vA < 135) 
			{
				move(DIRECTION_UP);
			} 
			else if ((vA > 135f && vA < 180) || (vA < -135f && vA > -180)) 
			{
				move(DIRECTION_LEFT);
			} 
			else if (vA > -135f && vA < -45) 
			{
				move(DIRECTION_DOWN);
			}
			// Runs after every release while movable, even when no tile moved.
			checkNumbers ();
		}

	}
}
