/*
 * Using the Rifle on the lock plays the rifle's sound, hides the lock and lets the exit open by
 * touch.
 */
using UnityEngine;

public class Lock019 : MonoBehaviour 
{
    public Exit exit;

    void OnInventoryClick(Entity entity)
    {
        if (entity.name.Equals("Rifle"))
        {
            entity.audio.Play();
            this.gameObject.SetActive(false);
            exit.IsTouchToOpen = true;
        }
    }
}
