/*
 * Using the Bottle swaps man0 for man1, lets the exit open by touch, plays the level's break sound
 * and disables this collider so it happens only once.
 */
using UnityEngine;

public class Man017 : MonoBehaviour 
{
    public GameObject man0;
    public GameObject man1;
    public Exit exit;
    public Level017 level;

    void OnInventoryClick(Entity entity)
    {
        if (entity.name.Equals("Bottle"))
        {
            man0.SetActive(false);
            man1.SetActive(true);
            exit.IsTouchToOpen = true;
            level.playBreack();
            this.gameObject.collider2D.enabled = false;
        }
    }
}
