/*
 * Walks an enemy between random waypoints until the player comes within attackStartDistance, then
 * enables EnemyAttack and disables itself. Update picks a new target whenever patrolChange is set,
 * and AttackCheck polls once a second after three seconds.
 */
using UnityEngine;

public class PatrolingEnemy : MonoBehaviour {

	private Transform myTransform;

	public Transform[] target;

	public float moveSpeed, rotationSpeed, runningSpeedFactor;

	public bool patrolChange;

	public int routeDecision;

	public AnimationClip PatrolAnimation;

	public int attackStartDistance;

	private GameObject player;



	void Start () {
		player = GameObject.FindGameObjectWithTag ("Player");

		patrolChange = true;


		myTransform = transform;
		routeDecision = 0;

		InvokeRepeating ("AttackCheck", 3, 1);

		// No gravity and a frozen Y position keep it at its height, while frozen X and Z rotation
		// let it turn only about the vertical axis.
		gameObject.rigidbody.useGravity = false;
		rigidbody.constraints = RigidbodyConstraints.FreezePositionY;
		rigidbody.constraints |= RigidbodyConstraints.FreezeRotationX;
		rigidbody.constraints |= RigidbodyConstraints.FreezeRotationZ;


	
	}
	
	// Update is called once per frame
	void Update () {
		if (patrolChange) {
			patrolChange = false;
			int index =  Random.Range(0, target.Length);
			if(routeDecision != index){
				routeDecision = index;
			}
			else{
				// A repeated pick moves to the next index, wrapping: with 3 targets, a repeat of 2
				// gives 0; with one target both paths give 0.
				routeDecision = (index+1)%target.Length;
			}
		}

		animation.Play (PatrolAnimation.name);
		myTransform.rotation = Quaternion.Slerp (myTransform.rotation, Quaternion.LookRotation (target [routeDecision].position - myTransform.position), rotationSpeed * Time.deltaTime);
		myTransform.position += myTransform.forward * moveSpeed * runningSpeedFactor * Time.deltaTime;

		// Within 2 units the flag is set again, so the next frame chooses a new waypoint.
		if (Vector3.Distance (myTransform.position, target [routeDecision].position) < 2.0f) {
			patrolChange = true;
		}
	}

	private void AttackCheck(){
		if (player != null && Vector3.Distance (player.transform.position, gameObject.transform.position) < attackStartDistance) {

			gameObject.GetComponent<EnemyAttack>().enabled = true;

			this.enabled = false;

		}
	}
}
