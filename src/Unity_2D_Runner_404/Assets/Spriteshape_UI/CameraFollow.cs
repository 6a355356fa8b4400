/*
 * Each frame, eases the camera toward the target over about a quarter second while keeping it 10
 * units back on z. The velocity field carries SmoothDamp's state from one frame to the next.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    [SerializeField] public Transform target;
    Vector3 offset = new Vector3(0f, 0f, -10f);
    float smoothTime = .25f;
    Vector3 velocity = Vector3.zero;

    // Update is called once per frame
    void Update()
    {
        Vector3 targetPosition = target.position + offset;
        transform.position = Vector3.SmoothDamp(transform.position, targetPosition, ref velocity, smoothTime);
    }
}
