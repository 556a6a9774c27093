/*
 * Moves the camera around a loop of waypoints, going on to the next one once it is within one unit
 * and wrapping back to the first after the last.
 */
using UnityEngine;

public class SplineCamera : MonoBehaviour {

	public Transform[] wayPoints;
	public Transform LookAtThis;
	public bool useLookAtThis;

	int pointIndex;

	void Start () {
		pointIndex = 0;
	}

	void Update () {

		// With a look target it moves at 5 units per second while facing the target; otherwise it
		// moves at 25, turning slowly toward the waypoint.
		if(useLookAtThis)
		{
			transform.position = Vector3.MoveTowards (transform.position, wayPoints[pointIndex].position, 5*Time.deltaTime);
			transform.LookAt(LookAtThis.position);
			if(Vector3.Distance(transform.position,wayPoints[pointIndex].position)<1)
			{
				pointIndex++;
			}
			// With 4 waypoints, index 4 becomes 0.
			pointIndex%=wayPoints.Length;
		}
		else
		{
			transform.forward = Vector3.Lerp (transform.forward,wayPoints[pointIndex].position - transform.position,.05f*Time.deltaTime);
			transform.position = Vector3.MoveTowards (transform.position, wayPoints[pointIndex].position, 25*Time.deltaTime);
			if(Vector3.Distance(transform.position,wayPoints[pointIndex].position)<1)
			{
				pointIndex++;
			}
			pointIndex%=wayPoints.Length;
		}
	}
}
