/*
 * A click turns the wheel and reports its number only while ropePlaced1 is showing and the box is
 * not yet visible.
 */
using UnityEngine;

public class Wheel016 : MonoBehaviour 
{
    public Level016 level;
    public GameObject ropePlaced1;
    public GameObject box;
    public int number;

    void OnTouchClick()
    {
        if (ropePlaced1.activeSelf && !box.activeSelf)
        {
            GetComponent<Animator>().SetTrigger("turn");
            level.turnWheel(number);
            audio.Play();
        }
    }
}
