using UnityEngine;

/// <summary>
/// Holds no logic; the empty callbacks do nothing.
/// </summary>
public class BleckControllero26 : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
