/*
 * Same waypoint loop as NavMeshCivAI, but the car is first placed on waypoint spawnIndex. It stops
 * for a Player in its trigger, and for Traffic while its own class's shared flag is set, with no
 * tag check on stopping. Leaving a Player, Enemy or Traffic collider resumes the agent and the
 * wheels, unless this object is tagged "enemycar".
 */
using UnityEngine;
using UnityEngine.AI;

public class NavMeshTrafficAI : MonoBehaviour {
	public GameObject[] waypoints;
	public GameObject wpp;
	public int spawnIndex, nextWayPointIndex;

	NavMeshAgent agent;
	/// <summary>
	/// Static and separate from NavMeshCivAI's flag. It is shared only among NavMeshTrafficAI
	/// instances, so any exit clears it for all of them.
	/// </summary>
	static bool isStopedByCharacter = false;
	void Start()
	{
		for (int i = 0; i < wpp.transform.childCount; i++)
		{
			waypoints[i] = wpp.transform.GetChild(i).gameObject;
		}

		// Teleports to the spawn waypoint and heads for the next one, so spawnIndex must be below
		// the last index. With spawnIndex 2, the car starts at waypoint 2 and drives to 3.
		transform.position = waypoints[spawnIndex].transform.position;
		agent = gameObject.GetComponent<NavMeshAgent>();
		agent.enabled = true;
		nextWayPointIndex = spawnIndex + 1;
		agent.SetDestination(waypoints[nextWayPointIndex].transform.position);
	}
	void Update()
	{
		if (nextWayPointIndex < waypoints.Length)
		{
			float dis = Vector3.Distance(waypoints[nextWayPointIndex].transform.position, transform.position);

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
			// After the last waypoint the loop restarts at 0, not at spawnIndex.
			nextWayPointIndex = 0;
			agent.SetDestination(waypoints[nextWayPointIndex].transform.position);
		}
	}
	void OnTriggerEnter(Collider other) {

	}
	void OnTriggerStay(Collider other) {
		if (other.gameObject.CompareTag ("Player")) {
			GetComponent<NavMeshAgent> ().enabled = false;
			isStopedByCharacter = true;
			SWSWheelRotation[] wheelList = GetComponentsInChildren<SWSWheelRotation> ();
			foreach (SWSWheelRotation wheel in wheelList) {
				wheel.enabled = false;
			}
		}
		// A car touching traffic halts only while some car has been stopped by the player, which
		// builds a queue.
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
	void OnTriggerExit(Collider other) {
		if (!gameObject.CompareTag ("enemycar")) {
			if (other.gameObject.CompareTag ("Player") || other.gameObject.CompareTag ("Enemy") || other.gameObject.CompareTag ("Traffic")) {
				GetComponent<NavMeshAgent> ().enabled = true;
				// The re-enabled agent gets its current waypoint again so that it resumes driving.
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
