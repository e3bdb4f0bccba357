/*
 * Checks a magnet puzzle of eight cells in four pairs: 1-2, 3-4, 5-6 and 7-8. checkMagnets passes
 * only if every pair passes checkPair. The first pass fires the OpenDoors animation and slides
 * each odd cell's item 2.4 left and each even cell's item 2.4 right, to z -0.7 over 0.2 s. It then
 * plays the sound and calls openDelayed_05 on Exit.
 */
using UnityEngine;

public class Level045 : MonoBehaviour {

	public Level045Cell cell01;
	public Level045Cell cell02;
	public Level045Cell cell03;
	public Level045Cell cell04;
	public Level045Cell cell05;
	public Level045Cell cell06;
	public Level045Cell cell07;
	public Level045Cell cell08;

	private bool isDoorOpened;
	public bool isMotionLocked;
	private bool isSuccess;

	// Use this for initialization
	void Start () {

		isMotionLocked = false;
	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// A pair passes when both cells are empty. It also passes when both hold items whose names
	/// share their first 8 characters, with the first animator at Position 1 and the second at 0. A
	/// pair with only one item fails.
	/// </summary>
	private bool checkPair( Level045Cell cX1, Level045Cell cX2 ) {

		if( !cX1.item && !cX2.item ) {

			return true;
		}
		
		// Substring(0, 8) throws if either item name is shorter than 8 characters.
		if( cX1.item && cX2.item 
		    && cX1.item.name.Substring( 0, 8 ).Equals( cX2.item.name.Substring( 0, 8 ) )
		    && cX1.item.GetComponent<Animator>().GetInteger( "Position" ) == 1
		    && cX2.item.GetComponent<Animator>().GetInteger( "Position" ) == 0 ) {

			return true;	
		}
		
		return false;
	}

	public void checkMagnets() {

		// Pairs are checked in order, and the first failing pair ends the check.
		if( !checkPair( cell01, cell02 ) ) {

			return;
		}

		if( !checkPair( cell03, cell04 ) ) {

			return;
		}

		if( !checkPair( cell05, cell06 ) ) {

			return;
		}

		if( !checkPair( cell07, cell08 ) ) {

			return;
		}

		// isSuccess makes the door animation, tweens and exit call run once, even if checkMagnets
		// is called again.
		if( !isSuccess ) {

			isSuccess = true;
			gameObject.GetComponent<Animator>().SetTrigger( "OpenDoors" );

			// Empty pairs pass, so each cell's item is null-checked before tweening.
			if( cell01.item ) {

				TweenPosition.Begin( cell01.item, 0.2F, new Vector3( cell01.item.transform.localPosition.x - 2.4F, cell01.item.transform.localPosition.y, -0.7F ) );
			}

			if( cell03.item ) {
				
				TweenPosition.Begin( cell03.item, 0.2F, new Vector3( cell03.item.transform.localPosition.x - 2.4F, cell03.item.transform.localPosition.y, -0.7F ) );
			}

			if( cell05.item ) {
				
				TweenPosition.Begin( cell05.item, 0.2F, new Vector3( cell05.item.transform.localPosition.x - 2.4F, cell05.item.transform.localPosition.y, -0.7F ) );
			}

			if( cell07.item ) {
				
				TweenPosition.Begin( cell07.item, 0.2F, new Vector3( cell07.item.transform.localPosition.x - 2.4F, cell07.item.transform.localPosition.y, -0.7F ) );
			}

			if( cell02.item ) {
				
				TweenPosition.Begin( cell02.item, 0.2F, new Vector3( cell02.item.transform.localPosition.x + 2.4F, cell02.item.transform.localPosition.y, -0.7F ) );
			}

			if( cell04.item ) {
				
				TweenPosition.Begin( cell04.item, 0.2F, new Vector3( cell04.item.transform.localPosition.x + 2.4F, cell04.item.transform.localPosition.y, -0.7F ) );
			}

			if( cell06.item ) {
				
				TweenPosition.Begin( cell06.item, 0.2F, new Vector3( cell06.item.transform.localPosition.x + 2.4F, cell06.item.transform.localPosition.y, -0.7F ) );
			}

			if( cell08.item ) {
				
				TweenPosition.Begin( cell08.item, 0.2F, new Vector3( cell08.item.transform.localPosition.x + 2.4F, cell08.item.transform.localPosition.y, -0.7F ) );
			}


			this.audio.Play();
			GameObject.Find("Exit").GetComponent<Exit>().openDelayed_05();
		}
	}
}
