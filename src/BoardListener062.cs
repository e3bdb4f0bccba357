/*
 * Each frame, checks whether all six assigned bodies have become non-kinematic, and then plays the
 * door's position tween and a sound.
 */
using UnityEngine;

public class BoardListener062 : MonoBehaviour
{
	public GameObject nup1;
	public GameObject nup2;
	public GameObject nup3;
	public GameObject nup4;
	public GameObject nup5;
	public GameObject nup6;
	private bool isFinish = false;
  
	void Start ()
	{
	}
  

	void Update ()
	{
				moveDoor ();
	}

	public void moveDoor ()
	{
				// isFinish latches, so the sound and tween start once even though this runs every
				// frame.
				if (!nup1.rigidbody2D.isKinematic && !nup2.rigidbody2D.isKinematic && !nup3.rigidbody2D.isKinematic && !nup4.rigidbody2D.isKinematic && !nup5.rigidbody2D.isKinematic && !nup6.rigidbody2D.isKinematic && !isFinish) {
						audio.Play ();
						this.GetComponent<TweenPosition> ().Play();
			isFinish = true;
				}
		}
}
