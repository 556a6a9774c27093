/*
 * Drives one enemy each physics step from its distance to the player-tagged object. It idles while
 * the intro flag is up, runs at the player inside the activation range, backs off after a block,
 * and otherwise attacks with a random clip. Start sets up timers that re-check follow permission
 * every 3 s and round end every 0.1 s. A one-shot call after 3 s clears the combat-pose state.
 * Static flags link it to other scripts: GameManager clears startWelcome, HeroAnim.blockStrike is
 * consumed here, and EnemyDie.getDamage is cleared so the next sword hit is blocked.
 */
using UnityEngine;

public class EnemyAttack : MonoBehaviour {
	public GameObject player;
	public AnimationClip runPunch;
	public AnimationClip walkAni;
	public AnimationClip[] attackAni;
	public AnimationClip celebrateAni;
	public AnimationClip startAni;
	public AnimationClip blockAni;
	public AnimationClip combatReadyAni;
	public AnimationClip unawareIdleAni;
	public float attackDistance;
	public float drawbackTime;
	public float drawbackReturn;
	public int RunSpeed;
	public float attackRand;
	public float activationDistance;
	public float runToAttackDistance;
	bool animateIt;
	/// <summary>
	/// Shared by every enemy: Start raises it, and GameManager lowers it two seconds after the
	/// first key press.
	/// </summary>
	public static bool startWelcome;
	[HideInInspector]public bool drawBack;
	bool combatStyle;
	public bool celebration;
	public bool blockAllowed;
	public bool showCombatStyle;
	public bool multipleFight;
	bool canFollow;
	[HideInInspector] public bool myTurn;
	[HideInInspector] public bool startFight;

	void Start () {
		player = GameObject.FindGameObjectWithTag("Player");
		canFollow = true;
		animateIt = true;
		startWelcome = true;
		startFight = false;
		// First check after 1 s, then every 3 s; this is the only place canFollow is set back to
		// true after the attack branch clears it.
		InvokeRepeating("CanFollow",1f,3f);
		InvokeRepeating("GameOverCheck",3f,0.1f);
		Invoke("CombatShow",3f);
		rigidbody.useGravity = true;
	}

	void GameOverCheck(){
		if(GameManager.GameOver || GameManager.LevelCleared){

			// Very high angular drag stops the body spinning once the round is over. This check
			// repeats every 0.1 s, so EndAni is scheduled again on every tick.
			gameObject.rigidbody.angularDrag = 100000f;

			Invoke("EndAni",1f);

		}
	}

	void EndAni(){
		if(celebration)
		animation.CrossFade(celebrateAni.name,0.3f);
	else animation.CrossFade(combatReadyAni.name,0.3f);

	}

	/// <summary>
	/// Branch priority is: backing off, then intro idle, then combat pose, then chase, and finally
	/// attack.
	/// </summary>
	void FixedUpdate () {
		if(!GameManager.GameOver && !GameManager.LevelCleared){
			float distanceToPlayer = Vector3.Distance(gameObject.transform.position, player.transform.position);
		
			if(!GameManager.GameOver && drawBack){
				// Steps backwards at 70% of run speed while still facing the player. It stops once
				// inside attackDistance or beyond 15 units.
				transform.Translate(-Vector3.forward * RunSpeed*0.7f * Time.smoothDeltaTime);
				transform.forward = (player.transform.position - transform.position);
				animation.CrossFade(walkAni.name, 0.3f);
				if(distanceToPlayer < attackDistance)drawBack = false;
				if(distanceToPlayer >15f)drawBack = false;
			}
			
			else if(startWelcome){
					animation.CrossFade(unawareIdleAni.name, 0.3f);	

			}
			
			else if (combatStyle && showCombatStyle){
					animation.CrossFade(combatReadyAni.name, 0.3f);
					transform.forward = (player.transform.position - transform.position);
					// Each step in this state schedules CombatShow in 1 s. That clears combatStyle
					// unless this is a multiple fight and it is not this enemy's turn.
					Invoke("CombatShow",1f);

			}
			
		 	else if (!GameManager.GameOver && distanceToPlayer > attackDistance && canFollow ){
				// Example with activationDistance 10, runToAttackDistance 3 and attackDistance 1:
				// at 6 units it runs in. At 2 units it runs only in a multiple fight on its turn;
				// otherwise it holds the combat-ready pose.
				if(distanceToPlayer < activationDistance && distanceToPlayer > runToAttackDistance){
			  		transform.Translate(Vector3.forward * RunSpeed * Time.smoothDeltaTime);
			  		animation.CrossFade(runPunch.name, 0.3f);
			  		transform.forward = (player.transform.position - transform.position);
				}
				else if (multipleFight && myTurn && distanceToPlayer <= runToAttackDistance ){
					transform.Translate(Vector3.forward * RunSpeed * Time.smoothDeltaTime);
					animation.CrossFade(runPunch.name, 0.3f);
					transform.forward = (player.transform.position - transform.position);
				}

				else if(distanceToPlayer >= activationDistance)animation.CrossFade(unawareIdleAni.name, 0.3f);
				
				else {
					animation.CrossFade(combatReadyAni.name, 0.3f);
					transform.forward = (player.transform.position - transform.position);
				}
	   		}

		else {
			transform.forward = (player.transform.position - transform.position);

			if(animateIt  ){

		  	// The int overload of Random.Range excludes its upper bound, so any clip can be
		  	// picked; attackAni must not be empty.
		  	animation.CrossFade(attackAni[Random.Range(0,attackAni.Length)].name,0.2f);
				animateIt = false;
			  	// Attacks are spaced by attackRand seconds, because AnimFalse re-arms animateIt
			  	// only then.
			  	Invoke("AnimFalse", attackRand);
			  	SoundManager.ESwing = true;
		}

			else if(HeroAnim.blockStrike && blockAllowed){
				animation.CrossFade(blockAni.name,0.1f);
				HeroAnim.blockStrike = false;
				EnemyDie.getDamage = false;

				// Random.Range(0,10) yields 0 to 9, so about half of all blocks trigger a
				// back-off.
				if(Random.Range(0,10)<5){

				// Backing off starts after drawbackTime and is ended after drawbackReturn, which
				// also raises combatStyle for the pose branch.
				Invoke("DrawBack", drawbackTime);
				Invoke("DrawBackFalse", drawbackReturn);
				}
			}
				// Every attack-branch step clears canFollow, so the enemy stays put until a 3-s
				// tick finds the player beyond attackDistance.
				canFollow = false;
			}
		}
	}

	void CanFollow(){
		if(!GameManager.GameOver && !GameManager.LevelCleared){
		if(Vector3.Distance(gameObject.transform.position, player.transform.position) > attackDistance){
			canFollow = true;
		}}

		// Raises the punch sound flag on each tick where following is still not allowed.
		if(canFollow == false && !GameManager.GameOver && !GameManager.LevelCleared)SoundManager.enemyPunchB = true;
	}

	void DrawBack(){
		drawBack = true;
	}

	void DrawBackFalse(){
		combatStyle = true;
		drawBack = false;
	}

	void CombatShow(){
		combatStyle = false;
		
		if(multipleFight && !myTurn)combatStyle = true;
	}

	void AnimFalse(){
		animateIt = true;
	}

}
