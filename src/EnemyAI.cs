/*
 * Moves a NavMesh agent around a loop of four waypoints, starting at a random one and heading for
 * the next whenever it comes within one unit.
 */
using UnityEngine;
using UnityEngine.AI;

public class EnemyAI : MonoBehaviour
{
    NavMeshAgent agent;
    public GameObject[] target;
    int currentTarget;
    // Use this for initialization
    void Start()
    {
        agent = GetComponent<NavMeshAgent>();
        // Random.Range with int arguments excludes the maximum, so this picks 0 to 3, and target
        // needs at least four entries.
        currentTarget = Random.Range(0, 4);
        agent.SetDestination(target[currentTarget].transform.position);
        Debug.Log(currentTarget);
    }

    // Update is called once per frame
    void Update()
    {
        float distance;
        distance = Vector3.Distance(target[currentTarget].transform.position, gameObject.transform.position);
        if (distance < 1)
        {
            Debug.Log(distance);
            // Indices 0–2 step forward and 3 wraps back to 0, for example 3, 0, 1.
            if (currentTarget < 3)
            {
                currentTarget = currentTarget + 1;
                agent.SetDestination(target[currentTarget].transform.position);
                Debug.Log(currentTarget);
            }
            else if (currentTarget == 3)
            {
                currentTarget = 0;
                agent.SetDestination(target[currentTarget].transform.position);
                Debug.Log(currentTarget);
            }
        }
    }
}
