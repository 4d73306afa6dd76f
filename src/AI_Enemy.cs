using UnityEngine;

/// <summary>
/// An enemy that the dinosaur's attack damages. At no health it counts once as a target shot and
/// is removed.
/// </summary>
public class AI_Enemy : MonoBehaviour {
    public int health = 100;

    public void Take_Damage(int damage)
    {
        if (health <= 0)
            return;
        health -= damage;
        if (health <= 0)
        {
            LevelSelections.pick_Target++;
            Destroy(gameObject);
        }
    }
}
