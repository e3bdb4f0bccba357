/*
 * A sequence puzzle checked against the requiremet string. Each cell the ball touches adds the
 * part of its name after the first four characters to solution. A step that keeps a matching
 * prefix turns the cell green. A wrong step clears solution, tints the cell red and resets all
 * colors half a second later. A full match frees the ball and opens the exit.
 */
using UnityEngine;

public class Level009 : MonoBehaviour 
{
    public Exit exit;
    public string requiremet;
    public string solution;
    public GameObject ball, cells;
    public AudioSource soundButton;
    public AudioSource soundError;
    public AudioSource soundSuccess;
    private bool isCompleted = false;

    public void pressButton(GameObject cell)
    {
        if (isCompleted) { return; }

        // A cell named "Cell3" gives "3".
        string cellName = cell.name.Substring(4);
        
        // not submit same cell
        if (solution.Length > 0 && cellName == solution.Substring(solution.Length - 1, 1))
        {
            return;
        }
        solution = solution + cellName;

        // Touching the cell that matches the first required character clears all colors at once,
        // so a new attempt starts on a clean board.
        if (cellName.Equals(requiremet.Substring(0, 1)))
        {
            this.reset();
        }

        // submit error int solution
        if (!requiremet.StartsWith(solution))
        {
            this.solution = string.Empty;
            cell.GetComponent<SpriteRenderer>().color = new Color(1.0f, 0.6f, 0.6f);
            
            soundError.Play();
            Invoke("reset", 0.5f);
        }
        else
        {
            cell.GetComponent<SpriteRenderer>().color = new Color(0.6f, 1.0f, 0.6f);
            soundButton.Play();
            
            if (solution.Equals(requiremet))
            {
                soundSuccess.Play();
                this.complete();
            }
        }
    }

    private void reset()
    {
        SpriteRenderer[] cellsSprite = cells.GetComponentsInChildren<SpriteRenderer>();
        foreach (SpriteRenderer sprite in cellsSprite)
        {
            sprite.color = new Color(1.0f, 1.0f, 1.0f);
        }
    }

    private void complete()
    {
        isCompleted = true;
        // Gravity and mass let the ball drop once the puzzle is solved.
        this.ball.rigidbody2D.gravityScale = 1;
        this.ball.rigidbody2D.mass = 0.5f;
        exit.open();
    }
}
