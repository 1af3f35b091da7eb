/*
 * Every 2.5 seconds, starting 2.5 seconds in, spawns an arrow body at the spawn mark and pushes it
 * left.
 */
using UnityEngine;

public class DispenserScript : MonoBehaviour
{
    public GameObject SpawnMark;
    public Rigidbody2D ArrowRB;

    void Start()
    {
        InvokeRepeating("ArrowSpawn", 2.5f, 2.5f);
    }

    private void ArrowSpawn()
    {
        Rigidbody2D newArrow = Instantiate(ArrowRB, SpawnMark.transform.position, SpawnMark.transform.rotation);
        // This is a single impulse-free force call made once at spawn, so the arrow's later speed
        // depends on its mass and drag.
        newArrow.AddForce(Vector2.left * 1750f);
    }
}
