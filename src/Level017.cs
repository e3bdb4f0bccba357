/*
 * On each shake, if neither the sanded nor the broken coconut is showing, the first coconut still
 * left is hidden and the sanded coconut appears with its "drop" animation. playBreack plays the
 * break sound for other objects.
 */
using UnityEngine;

public class Level017 : MonoBehaviour 
{
    public GameObject[] coconuts;
    public GameObject coconutSand;
    public GameObject coconutBrocken;
    public AudioSource soundBreack;

    void OnShake()
    {
        if (coconutSand.activeSelf || coconutBrocken.activeSelf) { return; }

        GameObject coconut = null;
        for (int i = 0; i < coconuts.Length; i++)
        {
            // Nulling the used slot means each coconut drops at most once; when all are used,
            // shaking does nothing.
            if (coconuts[i])
            {
                coconut = coconuts[i];
                coconuts[i] = null;
                coconut.SetActive(false);
                break;
            }
        }

        if (coconut)
        {
            coconutSand.SetActive(true);
            coconutSand.GetComponent<Animator>().SetTrigger("drop");
        }
    }

    public void playBreack()
    {
        soundBreack.Play();
    }
}
