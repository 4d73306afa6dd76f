/*
 * Turns this object every frame so it faces the camera like a billboard, with a chosen
 * camera-relative direction as its up.
 */
using UnityEngine;

public class CameraFacing : MonoBehaviour
{
    public enum Axis : int
    {
        up,
        down,
        left,
        right,
        forward,
        back
    }

    private Camera referenceCamera;
    public bool reverseFace = false;
    public Axis axis = Axis.up;

    public Vector3 GetAxis(Axis refAxis)
    {
        switch (refAxis)
        {
            case Axis.down:
                return Vector3.down;

            case Axis.forward:
                return Vector3.forward;

            case Axis.back:
                return Vector3.back;

            case Axis.left:
                return Vector3.left;

            case Axis.right:
                return Vector3.right;
        }

        // Axis.up, and any value not listed above, falls through to Vector3.up.
        return Vector3.up;
    }

    void Awake()
    {
        // Falls back to Camera.main when no camera has been assigned.
        if (!referenceCamera)
            referenceCamera = Camera.main;
    }

    void Update()
    {
        // The look target sits one unit from this object along the camera's back direction, or
        // forward when reverseFace is set, so the object turns to match the camera's view plane.
        Vector3 targetPos = transform.position + referenceCamera.transform.rotation *
            (reverseFace ? Vector3.forward : Vector3.back);
        Vector3 targetOrientation = referenceCamera.transform.rotation * GetAxis(axis);
        transform.LookAt(targetPos, targetOrientation);
    }
}
