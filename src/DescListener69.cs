/*
 * Two desk listeners each hide themselves when removed. Only the second removal enables physics
 * and colliders on its desk, and if both desks are then non-kinematic, the exit opens and two
 * objects fade out.
 */
using UnityEngine;

public class DescListener69  : MonoBehaviour
{
	public GameObject desc;
	public GameObject otherDescListener;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void removeDesc()
	{
		this.gameObject.SetActive (false);
		GameObject.Find("desk1").audio.Play();
		// The listener that is removed first sees the other one still active and stops here after
		// the sound.
		if(!otherDescListener.activeSelf)
		{
			desc.GetComponent<EdgeCollider2D>().enabled = true;
			desc.GetComponent<BoxCollider2D>().enabled = true;
			desc.rigidbody2D.isKinematic = false;
			// Both desks must already be non-kinematic, so the desk released by this call has to
			// be desk1 or desk2 for the exit to open.
			if(!GameObject.Find("desk1").rigidbody2D.isKinematic && !GameObject.Find("desk2").rigidbody2D.isKinematic)
			{
				GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
				TweenColor.Begin(GameObject.Find ("desk2").gameObject,2f,new Color(1,1,1,0f));
				TweenColor.Begin(GameObject.Find ("box1").gameObject,2f,new Color(1,1,1,0f));
			}
		}
	}
}
