/*
 * Keeps the camera at a fixed offset from the tagged player, measured at start and applied after
 * all Update calls each frame.
 */
using UnityEngine;

public class cameraFollowScript : MonoBehaviour
{
    private GameObject PlayerWheel;

    private Vector3 cameraMovement;

    void Awake()
    {   
        PlayerWheel = GameObject.FindWithTag("Player");
    }

    void Start()
    {
        cameraMovement = transform.position - PlayerWheel.transform.position;
    }

    void LateUpdate()
    {
        transform.position = PlayerWheel.transform.position + cameraMovement;
    }
}
