using UnityEngine;

public class AvtomatListener058 : MonoBehaviour {
	
	private int step;

	// Use this for initialization
	void Start () 
	{	
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	/// <summary>
	/// From the third coin on, each coin schedules complete one second later, so extra coins repeat
	/// it.
	/// </summary>
	public void addMoney () 
	{
		step++;
		audio.Play();
		if (step >= 3)
		{
			Invoke("complete", 1f);
		}
	}

	private void complete() 
	{
		GameObject bottle = GameObject.Find ("bottle");
		bottle.GetComponent<SpriteRenderer> ().enabled = true;
		bottle.audio.Play ();
		GameObject.Find ("Exit").GetComponent<Exit> ().openDelayed_05();
	}
}
