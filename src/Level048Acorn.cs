using UnityEngine;

public class Level048Acorn : MonoBehaviour {

	public GameObject acornInventory;									// Желудь "в руках"

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	/// <summary>
	/// Starts the drop animation; showInventoryAcorn is a separate step that turns on the held
	/// acorn.
	/// </summary>
	public void drop () 
	{
		Animator acornAnimator = gameObject.GetComponent<Animator>();
		acornAnimator.SetTrigger ("DropAcorn");
	}
	public void showInventoryAcorn () 
	{
		acornInventory.GetComponent<ObjectEvents>().turnOn();
	}
}
