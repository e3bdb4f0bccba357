/*
 * The first click fires the child animator's "open" trigger only once, and showKey makes the key
 * object visible.
 */
using UnityEngine;

public class Box016 : MonoBehaviour 
{
    public GameObject key;

    bool isOpened = false;

    void OnTouchClick()
    {
        if (!isOpened)
        {
            isOpened = true;
            GetComponentInChildren<Animator>().SetTrigger("open");
        }
    }

    void showKey()
    {
        key.SetActive(true);
    }
}
