/*
 * Each shake plays one mug tween in the order mug1, mug3, mug2, each at most once, and later
 * shakes do nothing.
 */
using UnityEngine;

public class Level020 : MonoBehaviour 
{
    private bool isMug1;
    private bool isMug2;
    private bool isMug3;

    public UITweener mug1, mug2, mug3;
	
    void OnShake()
    {
        if (!isMug1)
        {
            isMug1 = true;
            mug1.Play();
        }
        else if (!isMug3)
        {
            isMug3 = true;
            mug3.Play();
        }
        else if (!isMug2)
        {
            isMug2 = true;
            mug2.Play();
        }
    }
}
