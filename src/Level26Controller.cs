/*
 * On a collision with the object named CollizzionName, sets isCollize and opens the exit if the
 * blocks sit at rounded local y -2, -1, 0, 1 and 2 (black, red2, red, yellow, blue) and black's
 * rounded x is positive. Any other collision clears isCollize.
 */
using UnityEngine;

public class Level26Controller : MonoBehaviour
{
    public string CollizzionName;
    public bool isCollize = false;
    GameObject red;
    GameObject red2;
    GameObject yellow;
    GameObject black;
    GameObject blue;
    // Use this for initialization
    void Start()
    {
        red = GameObject.Find("red");
        red2 = GameObject.Find("red2");
        yellow = GameObject.Find("yellow");
        black = GameObject.Find("black");
        blue = GameObject.Find("blue");
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.name == CollizzionName)
        {
            isCollize = true;
        // Rounding lets a y of -1.4 count as -1, and black's x must round to at least 1.
        if ((Mathf.Round(black.transform.localPosition.y) == -2) && (Mathf.Round(red2.transform.localPosition.y) == -1) && (Mathf.Round(red.transform.localPosition.y) == 0) && (Mathf.Round(yellow.transform.localPosition.y) == 1) && (Mathf.Round(blue.transform.localPosition.y) == 2) && (Mathf.Round(black.transform.localPosition.x) > 0))
        {
            GameObject.Find("Exit").GetComponent<Exit>().open();
        }
        }else
        {
            isCollize = false;
        }
    }
}
