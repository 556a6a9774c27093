using UnityEngine;

public class stopVehicle : MonoBehaviour {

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
			// Player or traffic ahead halts the car until exit plus one second.
			transform.root.gameObject.GetComponent<TrafficSpline>().stopDueToObsticle = true;
			Debug.Log ("True called");
		}
		
		if(other.collider.tag == "stop")
		{ 
			other.collider.enabled = false;
			transform.root.gameObject.GetComponent<TrafficSpline>().stopDueToObsticle = true;
			// Car waits three seconds; the marker stays off three more so it can pass.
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
		// Looks up by name, so the marker must be named stop.
		GameObject.Find ("stop").collider.enabled =true;
		
	}
	
	void start_again()
	{
		
		print ("Invoke start again");
		    transform.root.gameObject.GetComponent<TrafficSpline>().stopDueToObsticle = false;
	}
	
}
