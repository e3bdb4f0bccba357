using UnityEngine;

public class HandListener074 : MonoBehaviour
{
	private GameObject torch;
	// Use this for initialization
	void Start ()
	{
		torch = GameObject.Find ("torch");
	}

	// Update is called once per frame
	void Update ()
	{

	}

	/// <summary>
	/// Shows and enables the torch, then hides the hand so it works once.
	/// </summary>
	public void showTorch()
	{
		torch.GetComponent<SpriteRenderer> ().enabled = true;
		torch.GetComponent<BoxCollider2D> ().enabled = true;
		this.gameObject.SetActive(false);
	}
}
