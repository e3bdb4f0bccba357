using UnityEngine;

/// <summary>
/// Holds the flag currently standing on this barrel; null means empty.
/// </summary>
public class Barrel : MonoBehaviour 
{
    public GameObject flag;

	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
}
