using UnityEngine;

public class ninjaStrike : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Unity raises this only when one of the two colliders has a rigidbody.
	/// </summary>
	void OnCollisionEnter(Collision other)
	{
		if(HeroAnim.ninjaStrike)
		{
		}
		
		
	}		
	
}
