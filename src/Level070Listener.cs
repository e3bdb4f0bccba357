using UnityEngine;

public class Level070Listener :MonoBehaviour
{
	public GameObject  smog;
	public GameObject  baterry;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// Starting the fan fades the smog to transparent over 5 seconds and reveals the battery.
	/// </summary>
	public void fanOn()
	{
		this.gameObject.GetComponent<Animator> ().SetTrigger ("isFanOn");
		TweenColor.Begin(smog,5,new Color(1,1,1,0f));
		baterry.GetComponent<SpriteRenderer> ().enabled = true;
	}

	/// <summary>
	/// Public so it can be called from outside, such as an animation event.
	/// </summary>
	public void openDoor()
	{
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_05();
	}
}
