/*
 * Counts finished puzzles and opens the exit one second after the second report; later reports
 * pass 2 and do nothing.
 */
using UnityEngine;

public class Level014 : MonoBehaviour 
{
    public Exit exit;
    private int puzzleAmount;

    public void puzzleComplete()
    {
        puzzleAmount++;
        if (puzzleAmount == 2)
        {
            this.Invoke("complete", 1f);
        }
    }

    void complete()
    {
        exit.open();
    }
}
