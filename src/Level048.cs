using UnityEngine;

public class Level048 : MonoBehaviour 
{
	public bool isAcornPlaced;											// Желудь положен
	public ShakeListener groundShakeListener;							// Тряска почвы

	// Use this for initialization
	void Start () 
	{
		isAcornPlaced = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	/// <summary>
	/// The shake listener is switched on only after the acorn is placed.
	/// </summary>
	public void placeAcorn () 
	{
		isAcornPlaced = true;
		groundShakeListener.enabled = true;
	}
}
