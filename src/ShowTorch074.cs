using UnityEngine;

public class ShowTorch074 : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{

	}

	/// <summary>
	/// Makes fireTorch1's particles visible, which RemoveLeanMain requires before it acts.
	/// </summary>
	public void ShowTorch()
	{
		GameObject.Find ("fireTorch1").particleSystem.renderer.enabled = true;
		this.gameObject.audio.Play ();
	}
}
