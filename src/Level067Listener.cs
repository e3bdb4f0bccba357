/*
 * Opens the exit once the snake, fish and spider sit in their target zones by local position and
 * none of them is still in the inventory.
 */
using UnityEngine;

public class Level067Listener : MonoBehaviour {
	public GameObject snake;
	public GameObject spider;
	public GameObject fish;
	void Start () {
		// Start only logs the starting x of each creature.
		Debug.Log ("snake="+snake.transform.localPosition.x);
		Debug.Log ("fish="+fish.transform.localPosition.x);
		Debug.Log ("spider="+spider.transform.localPosition.x);
	}

	void Update () {
	
	}

	public void checkFinish()
	{
		// Example: snake x 0.5, fish x 1.2, spider x -1.5 with y -0.3, and all three out of the
		// inventory, opens the exit; snake x 1.1 fails at the second test.
		if(snake.transform.localPosition.x >= -1f)
		{
			if(snake.transform.localPosition.x <= 1f)
			{
				if(fish.transform.localPosition.x >= 1f)
				{
					if(spider.transform.localPosition.x <= -1f)
					{
						if(spider.transform.localPosition.y <= 0)
						{
							if(!snake.GetComponent<Entity>().IsInInventory && !fish.GetComponent<Entity>().IsInInventory && !spider.GetComponent<Entity>().IsInInventory)
							{
								GameObject.Find("Exit").GetComponent<Exit>().open();
							}
						}
					}
				}
			}
		}
	}
}
