/*
 * Checks monitor placements. Each cell's last name character must match the last character of its
 * first child's name. When every cell matches, all child colliders are disabled and the exit
 * opens.
 */
using UnityEngine;

public class Level015 : MonoBehaviour
{
    public Exit exit;
    public GameObject cellsObject;

    private GameObject[] cells;

	void Awake ()
    {
        cells = ExtraManager.Instance.getChildren(cellsObject.transform);
	}

    public void onMonitorPlace()
    {
        audio.Play();

        foreach(GameObject cell in cells)
        {
            string phone1 = cell.name;
            // A cell ending in "2" matches only a first child whose name also ends in "2".
            string phone1Num = phone1.Substring(phone1.Length - 1, 1);
            string phone2 = cell.transform.GetChild(0).name;
            string phone2Num = phone2.Substring(phone2.Length - 1, 1);

            if (phone1Num != phone2Num) { return; }
        }

        complete();
    }

    private void complete()
    {
        foreach (GameObject cell in cells)
        {
            cell.transform.GetChild(0).collider2D.enabled = false;
        }

        exit.open();
    }
}
