/*
 * Drives an object along a looping waypoint path at speed units per second, turning slowly toward
 * each point, and holds it still while stopDueToObsticle is set.
 */
using UnityEngine;

public class TrafficSpline : MonoBehaviour {

	public Transform[] wayPoints;
	int pointIndex;
	public int speed;
	[HideInInspector]
	public bool stopDueToObsticle;


	void Start () {
		pointIndex = 0;
	}

	void LateUpdate () {

		if(!stopDueToObsticle)
		{
			transform.forward = Vector3.Lerp (transform.forward,wayPoints[pointIndex].position - transform.position,.1f*Time.deltaTime);
			transform.position = Vector3.MoveTowards (transform.position, wayPoints[pointIndex].position, speed*Time.deltaTime);
			if(Vector3.Distance(transform.position,wayPoints[pointIndex].position)<1)
			{
				pointIndex++;
			}
			// The index wraps to 0 after the last waypoint, so the path repeats.
			pointIndex%=wayPoints.Length;
		}
	}
}
