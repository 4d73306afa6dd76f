using UnityEngine;

/// <summary>
/// The player's dinosaur; Raycast starts its attack through dino_Instance.
/// </summary>
public class SimpleAllosaurusUserController : MonoBehaviour {
    public static SimpleAllosaurusUserController dino_Instance;
    Animator animator;

    void Start()
    {
        dino_Instance = this;
        animator = GetComponent<Animator>();
    }

    public void Attack()
    {
        animator.SetTrigger("Attack");
    }
}
