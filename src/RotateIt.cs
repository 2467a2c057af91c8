/*
 * Each frame, adds the rotation vector to the local Euler angles, so its units are degrees per
 * frame, not per second.
 */
using UnityEngine;


public class RotateIt : MonoBehaviour
{
    public Vector3 rotation;

    // Update is called once per frame
    void LateUpdate ()
    {
        Vector3 rot = transform.localEulerAngles;
        rot.x += rotation.x;
        rot.y += rotation.y;
        rot.z += rotation.z;
        transform.localEulerAngles = rot;
    }
}
