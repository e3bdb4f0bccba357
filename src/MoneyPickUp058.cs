using UnityEngine;

public class MoneyPickUp058 : MonoBehaviour {

	public float targetPosY;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Shows the coin, makes it touchable and slides it to targetPosY in 0.2 s, keeping x and z.
	/// </summary>
	public void PickUpMoney () 
	{
		gameObject.GetComponent<SpriteRenderer> ().enabled = true;
		gameObject.GetComponent<BoxCollider2D> ().enabled = true;
		TweenPosition.Begin (gameObject, 0.2f, new Vector3(gameObject.transform.localPosition.x, targetPosY, gameObject.transform.localPosition.z));
	}
}
