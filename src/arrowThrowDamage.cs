/*
 * Pushes a thrown projectile forward each physics step according to its tag; on hitting anything
 * not tagged punchKick it stops the push, turns on gravity and is destroyed half a second later.
 * Knives also aim at the current enemy from the GameManager's AttackBehaviorSequence. Sword-tagged
 * objects are destroyed at once on any collision.
 */
using UnityEngine;

public class arrowThrowDamage : MonoBehaviour {
	
	/// <summary>
	/// Each flag stays true until its projectile collides, and gates the forward push.
	/// </summary>
	bool knifeDone,arrowDone,bulletDone;

	RaycastHit hit;

	void Start () {
		knifeDone = true;
		arrowDone = true;
		bulletDone = true;
	}
	
	void Update () {
	}

	void FixedUpdate () {
		if(gameObject.tag=="arrow"&&arrowDone)
			gameObject.rigidbody.AddForce (transform.forward * 500 * Time.fixedDeltaTime);
		else if(gameObject.tag=="knife" && knifeDone)
		{
			gameObject.rigidbody.AddForce (transform.forward * 400 * Time.fixedDeltaTime);
			// The knife re-aims each step at one unit above the enemy at fightIndex, if that slot
			// is not null.
			if(GameObject.Find("GameManager").GetComponent<AttackBehaviorSequence>().enemyAll[AttackBehaviorSequence.fightIndex]!=null)
				transform.LookAt(GameObject.Find("GameManager").GetComponent<AttackBehaviorSequence>().enemyAll[AttackBehaviorSequence.fightIndex].transform.position+Vector3.up);

		}
		else if(gameObject.tag=="bullet" && bulletDone)
			gameObject.rigidbody.AddForce (transform.forward * 500 * Time.fixedDeltaTime);
	}

	void OnCollisionEnter (Collision other)
	{
		if(other.collider.tag!="punchKick")
    	{
    		if(gameObject.tag=="bullet")
    		{
				Destroy(gameObject,.5f);
				bulletDone = false;
				gameObject.rigidbody.useGravity=true;
			}
			else if(gameObject.tag=="knife")
			{
				Destroy(gameObject,.5f);
				knifeDone = false;
				gameObject.rigidbody.useGravity=true;
			}
			else if(gameObject.tag=="arrow")
			{
				Destroy(gameObject,.5f);
				arrowDone = false;
				gameObject.rigidbody.useGravity=true;
			}
        }
        if (gameObject.tag == "sword")
        {
            Destroy(gameObject);
        }
    }
}
