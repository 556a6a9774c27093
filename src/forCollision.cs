/*
 * Logs the kind of hit that struck this object, judged by the other collider's tag and by
 * HeroAnim's static strike and sword flags.
 */
using UnityEngine;

public class forCollision : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	void OnCollisionEnter(Collision other)
	{
		// A punchKick hit is logged only during a ninja strike, and swordActive picks which of the
		// two messages is shown.
		if (other.collider.tag == "punchKick" && HeroAnim.ninjaStrike && !HeroAnim.swordActive) 
		{
			Debug.Log ("Punck Kick");
		}
		if (other.collider.tag == "punchKick" && HeroAnim.ninjaStrike && HeroAnim.swordActive) 
		{
			Debug.Log ("Sword ");
		}
		
		if (other.collider.tag == "arrow") 
		{
			Debug.Log ("Arrow");
		}
		
		if (other.collider.tag == "knife") 
		{
			Debug.Log ("Knife");
		}
		
		if (other.collider.tag == "bullet") 
		{
			Debug.Log ("Bullet");
		}	
		
	}
}
