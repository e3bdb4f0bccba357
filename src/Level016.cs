/*
 * Watches wheel turns: the first turn records its number, and a later turn with a different number
 * shows the box once. Here -1 means no turn yet and 2 means finished.
 */
using UnityEngine;

public class Level016 : MonoBehaviour 
{
    public GameObject box;
    private int turnedWheel = -1;

    public void turnWheel(int number)
    {
        if (turnedWheel == 2) { return; }

        if (turnedWheel == -1)
        {
            turnedWheel = number;
        }
        else
        {
            if (number != turnedWheel)
            {
                turnedWheel = 2;
                pullBox();
            }
        }
    }

    private void pullBox()
    {
        box.SetActive(true);
    }
}
