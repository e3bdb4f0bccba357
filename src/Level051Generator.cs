using UnityEngine;

public class Level051Generator : MonoBehaviour {

	public Level051Flame flame;
	public ObjectEvents light;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	/// <summary>
	/// Fewer than 3 coals does nothing; at 3 or more it runs again on every call.
	/// </summary>
	public void run () 
	{
		if (flame.coals >= 3)
		{
			Animator generator = gameObject.GetComponent<Animator>();
			generator.SetTrigger("RunGenerator");
			light.turnOn();
			audio.Play();
		}
	}
}
