/*
 * Destroys the assigned arrow object 2.5 seconds after this script starts.
 */
using UnityEngine;

public class ArrowDestroy : MonoBehaviour
{
    public GameObject Arrow;

    void Start()
    {
        Destroy(Arrow, 2.5f);
    }
}
