/*
 * Walks a NavMeshAgent around a loop of waypoints taken from the children of wpp, and halts it
 * while a player, enemy or traffic collider stays in its trigger. Update advances the target once
 * the agent is within 3 units and wraps to the first waypoint after the last. OnTriggerStay
 * disables the agent and the wheel spinners, and OnTriggerExit turns them back on and sends the
 * current destination again. An object tagged "enemycar" never stops or resumes through these
 * triggers.
 */
using UnityEngine;
using UnityEngine.AI;

public class NavMeshCivAI : MonoBehaviour
{
	public GameObject[] waypoints;
	public GameObject wpp;
	public int spawnIndex, nextWayPointIndex;

	NavMeshAgent agent;
	/// <summary>
	/// Static, so a single flag is shared by every NavMeshCivAI. One car halted by a character lets
	/// any other car touching Traffic halt too, until some car's exit clears the flag.
	/// </summary>
	static bool isStopedByCharacter = false;
	void Start()
	{
		for (int i = 0; i < wpp.transform.childCount; i++)
		{
			// waypoints must already have at least childCount slots; the children fill it in
			// hierarchy order.
			waypoints[i] = wpp.transform.GetChild(i).gameObject;
		}

		agent = gameObject.GetComponent<NavMeshAgent>();
		agent.enabled = true;
		agent.SetDestination(waypoints[nextWayPointIndex].transform.position);
	}
	void Update()
	{
		if (nextWayPointIndex < waypoints.Length)
		{
			float dis = Vector3.Distance(waypoints[nextWayPointIndex].transform.position, transform.position);

			// Within 3 units counts as reached, so the agent does not have to hit the exact point.
			if (dis <= 3)
			{
				nextWayPointIndex++;
				if (nextWayPointIndex < waypoints.Length)
				{
					agent.SetDestination(waypoints[nextWayPointIndex].transform.position);
				}
			}
		}
		else
		{
			// Example with 4 waypoints: reaching index 3 raises the index to 4 without setting a
			// destination. On the next frame this branch runs and heads back to waypoint 0.
			nextWayPointIndex = 0;
			agent.SetDestination(waypoints[nextWayPointIndex].transform.position);
		}
	}
	void OnTriggerEnter(Collider other) {

	}
	void OnTriggerStay(Collider other) {
		if (!gameObject.CompareTag ("enemycar")) {
			if (other.gameObject.CompareTag ("Player") || other.gameObject.CompareTag ("Enemy")) {
				GetComponent<NavMeshAgent> ().enabled = false;
				isStopedByCharacter = true;
				SWSWheelRotation[] wheelList = GetComponentsInChildren<SWSWheelRotation> ();
				foreach (SWSWheelRotation wheel in wheelList) {
					wheel.enabled = false;
				}
			}
			// Traffic contact only halts this car while the shared flag is set, so cars queue
			// behind one that a character has stopped.
			if (other.gameObject.CompareTag ("Traffic")) {
				if (isStopedByCharacter == true) {
					GetComponent<NavMeshAgent> ().enabled = false;
					SWSWheelRotation[] wheelList = GetComponentsInChildren<SWSWheelRotation> ();
					foreach (SWSWheelRotation wheel in wheelList) {
						wheel.enabled = false;
					}
				}
			}
		}
	}
	void OnTriggerExit(Collider other) {
		if (!gameObject.CompareTag ("enemycar")) {
			if (other.gameObject.CompareTag ("Player") || other.gameObject.CompareTag ("Enemy") || other.gameObject.CompareTag ("Traffic")) {
				GetComponent<NavMeshAgent> ().enabled = true;
				// The re-enabled agent gets its current waypoint again so that it resumes the
				// loop.
				agent.SetDestination (waypoints [nextWayPointIndex].transform.position);
				isStopedByCharacter = false;
				SWSWheelRotation[] wheelList = GetComponentsInChildren<SWSWheelRotation> ();
				foreach (SWSWheelRotation wheel in wheelList) {
					wheel.enabled = true;
				}
			}
		}
	}


}
