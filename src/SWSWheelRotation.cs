using UnityEngine;

/// <summary>
/// The NavMesh AI scripts disable this component to freeze a stopped vehicle's wheels.
/// </summary>
public class SWSWheelRotation : MonoBehaviour
{

	float speed;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Spins about local x at 500 degrees per second.
		gameObject.transform.Rotate(Time.deltaTime * 500.0f,0,0);
	}
}
