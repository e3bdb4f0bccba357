/*
 * A three-fire pyramid puzzle. The torch must be lit first, and then it lights the left, centre or
 * right fire. Lighting left or right while the other two are already burning puts all three out,
 * so centre must be lit last. Lighting it last lowers the fires, disables the listeners, opens the
 * exit and sinks the pyramid.
 */
using UnityEngine;

public class MainPiramidListener : MonoBehaviour {
	public GameObject fire_l;
	public GameObject fire_r;
	public GameObject fire_c;
	public GameObject torch;
	public GameObject torch_fire;

	public GameObject torch_listener_c;
	public GameObject torch_listener_r;
	public GameObject torch_listener_l;
	// Use this for initialization
	void Start () {
		// Every fire starts hidden, so the puzzle always begins unlit.
		fire_c.SetActive (false);
		fire_l.SetActive (false);
		fire_r.SetActive (false);
		torch_fire.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void lightTheTorch()
	{
		torch_fire.SetActive (true);
		torch.audio.Play ();
	}

	public void lightTheTorchLeft()
	{
		// Without a lit torch, the fire is not lit, but the reset check below still runs.
		if(torch_fire.activeSelf)
		{
			fire_l.SetActive(true);
			torch.audio.Play ();
		}
		// Left as the last of the three fires counts as the wrong order and clears all fires.
		if(fire_c.activeSelf && fire_r.activeSelf)
		{
			fire_c.SetActive(false);
			fire_l.SetActive(false);
			fire_r.SetActive(false);
		}
	}

	public void lightTheTorchCentre()
	{
		if(torch_fire.activeSelf)
		{
			fire_c.SetActive(true);
			torch.audio.Play ();
		}
		// Centre lit after both sides is the solved order. Example: right, left, then centre
		// solves it, but centre, right, left resets.
		if(fire_l.activeSelf && fire_r.activeSelf)
		{
			fire_c.transform.localPosition = new Vector3(fire_c.transform.localPosition.x,-1.15f,-0.82f);
			fire_l.transform.localPosition= new Vector3(fire_l.transform.localPosition.x,-1.15f,-0.82f);
			fire_r.transform.localPosition= new Vector3(fire_r.transform.localPosition.x,-1.15f,-0.82f);
			// The listeners are disabled so that no further touches can relight or reset the fires
			// after solving.
			torch_listener_c.SetActive(false);
			torch_listener_l.SetActive(false);
			torch_listener_r.SetActive(false);
			// The door opens at 2 seconds and the pyramid hides at 3 seconds.
			Invoke("openDoor", 2f);
			Invoke("HidePiramid", 3f);
		}
	}

	public void lightTheTorchRight()
	{
		if(torch_fire.activeSelf)
		{
			fire_r.SetActive(true);
			torch.audio.Play ();
		}
		// This mirrors the left case: right lit last, after the other two, clears all three fires.
		if(fire_c.activeSelf && fire_l.activeSelf)
		{
			fire_c.SetActive(false);
			fire_l.SetActive(false);
			fire_r.SetActive(false);
		}
	}

	private void openDoor() {
		GameObject.Find ("Exit").GetComponent<Exit>().open();
	}

	/// <summary>
	/// Hides the centre fire and tweens the pyramid down to y = -2.8 and the basket down to y = -4
	/// over one second, while squashing the pyramid to 0.7 height.
	/// </summary>
	private void HidePiramid() {
		fire_c.SetActive (false);
		GameObject basket = GameObject.Find ("basket");
		TweenPosition.Begin (this.gameObject, 1f, new Vector3 (this.gameObject.transform.localPosition.x, -2.8f, this.gameObject.transform.localPosition.z));
		TweenPosition.Begin (basket, 1f, new Vector3 (basket.transform.localPosition.x, -4f, basket.transform.localPosition.z));
		TweenScale.Begin (this.gameObject, 1f, new Vector3 (1, 0.7f, 1));
	}
}
