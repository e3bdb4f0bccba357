/*
 * A click on the cork does nothing until the ground reports the rag placed; then the cork hides
 * and the gunpowder appears.
 */
using UnityEngine;

public class Cork019 : MonoBehaviour
{    
    public Ground019 ground;
    public GameObject gunpowder;

	void OnTouchClick()
    {
        if (ground.isRagPlaced)
        {
            this.gameObject.SetActive(false);
            gunpowder.SetActive(true);
        }
    }
}
