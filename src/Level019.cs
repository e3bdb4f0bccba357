/*
 * Has no members, so it adds no behavior to its object.
 */
using UnityEngine;

public class Level019 : MonoBehaviour
{
	
}
