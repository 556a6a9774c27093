/*
 * Trigger that halts the TrafficSpline on this object's root. When the player or traffic enters,
 * the stop flag is set and is cleared one second after they leave. When a "stop" marker enters,
 * the flag is set, the marker is disabled and queued, the flag clears after 3 s and the marker is
 * re-enabled after 6 s.
 */
using UnityEngine;
using System.Collections.Generic;

public class stopVehicle : MonoBehaviour {

	// The markers turned off, in the order their enable_it calls come due.
	Queue<Collider> stopMarkers = new Queue<Collider>();

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.collider.tag == "Player" || other.collider.tag == "traffic")
		{
			transform.root.gameObject.GetComponent<TrafficSpline>().stopDueToObsticle = true;
			Debug.Log ("True called");
		}
		
		if(other.collider.tag == "stop")
		{ 
			// A disabled marker cannot trigger again until enable_it runs. Every marker uses the
			// same 6 s delay, so each dequeue returns the oldest marker, which is the one whose
			// call came due.
			other.collider.enabled = false;
			stopMarkers.Enqueue(other.collider);
			transform.root.gameObject.GetComponent<TrafficSpline>().stopDueToObsticle = true;
			Invoke("start_again",3);
			Invoke("enable_it",6);
		}	 
		
		Debug.Log(gameObject.name);
	}
	
	void OnTriggerExit(Collider other)
	{
 		Debug.Log ("exit called");
		if(other.collider.tag == "Player" || other.collider.tag == "traffic")
		{
			Debug.Log ("exit on tag called");
			Invoke("again",1);
		}
	}
	
	void again()
	{
		transform.root.gameObject.GetComponent<TrafficSpline>().stopDueToObsticle = false;
	}
	
	void enable_it()
	{
		stopMarkers.Dequeue().enabled =true;
		
	}
	
	void start_again()
	{
		
		print ("Invoke start again");
		    transform.root.gameObject.GetComponent<TrafficSpline>().stopDueToObsticle = false;
	}
	
}
