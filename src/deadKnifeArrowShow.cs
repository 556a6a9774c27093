/*
 * Dead body that plays its death clip once at start and locks its rigidbody completely after
 * touching the collider named Terrain.
 */
using UnityEngine;

public class deadKnifeArrowShow : MonoBehaviour {

	public	GameObject				arrowInDead;
	public	GameObject				knifeInDead;
	public AnimationClip death;
	
	// Use this for initialization
	void Start () {
		animation[death.name].wrapMode = WrapMode.Once;
		animation.Play (death.name);
	}
	
	void OnCollisionEnter(Collision other)
	{
		if(other.collider.name == "Terrain")
		{
			rigidbody.constraints = RigidbodyConstraints.FreezeAll;
		}
		
	}
}
