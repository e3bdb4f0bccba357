/*
 * Door opened in stages: each openDoor call fires the next animator trigger, OD01 to OD04. The
 * fifth call fires HM and opens the exit.
 */
using UnityEngine;

public class Level056 : MonoBehaviour {

	private int state;

	// Use this for initialization
	void Start () {
		state = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void openDoor () 
	{
		switch (state)
		{
			case 0:
				gameObject.GetComponent<Animator> ().SetTrigger ("OD01");
				break;
			case 1:
				gameObject.GetComponent<Animator> ().SetTrigger ("OD02");
				break;
			case 2:
				gameObject.GetComponent<Animator> ().SetTrigger ("OD03");
				break;
			case 3:
				gameObject.GetComponent<Animator> ().SetTrigger ("OD04");
				break;
			case 4:
				gameObject.GetComponent<Animator> ().SetTrigger ("HM");
				GameObject.Find ("Exit").GetComponent<Exit> ().open ();
				break;
		}
		// Increases on every call, so calls after the fifth match no case and do nothing.
		state++;
	}
}
