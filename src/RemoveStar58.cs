/*
 * Hides its own game object when removeStar is called.
 */
using UnityEngine;

public class RemoveStar58 : MonoBehaviour {

	public void removeStar () 
	{
	gameObject.SetActive (false);
	}
}
