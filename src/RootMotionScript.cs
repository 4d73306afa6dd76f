using UnityEngine;
[RequireComponent(typeof(Animator))]
public class RootMotionScript : MonoBehaviour 
{
    /// <summary>
    /// Defining OnAnimatorMove keeps the Animator from applying root motion itself. Only the
    /// "Running" float moves the object, along world z in units per second.
    /// </summary>
    void OnAnimatorMove()
    {
        Animator animator = GetComponent<Animator>();
        if (animator)
        {
            Vector3 newPosition = transform.position; //our stationary position
            newPosition.z += animator.GetFloat("Running") * Time.deltaTime; //how far forward we're running x the time is world terms
            transform.position = newPosition;
        }
    }
}
