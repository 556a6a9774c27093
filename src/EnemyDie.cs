/*
 * Holds one enemy's health, lowers it on collisions by tag, and on death swaps the enemy for a
 * corpse prefab and credits the reward. Bullets, arrows and knives remove 100 and are destroyed; a
 * punch while the sword is off removes 5. A sword hit adds energy and removes swordDamage plus 7
 * per selected weapon index. If getDamage was cleared by an enemy block, the hit only shows sparks
 * and re-arms the flag. getDamage is static, so one block state is shared by all enemies.
 */
using UnityEngine;

public class EnemyDie : MonoBehaviour {
	
	public int enemyHealth;
	public GameObject arrowIn;
	public GameObject knifeIn;
	public GameObject bloodEffect;
	public GameObject sparkEffect;
	public GameObject deadReplace;
	public int  CashAward;
	RaycastHit hit;
	/// <summary>
	/// Keeps the death rewards from being granted more than once.
	/// </summary>
	bool deathOnce;
	bool arrowTrue;
	bool knifeTrue;
	public int swordDamage;
	public static bool getDamage;


	void Start(){
		getDamage = true;
	}
	 
void Update (){

	
		// Death is checked each frame rather than on impact, so several hits in one frame are
		// combined before this runs.
		if(enemyHealth <= 0 && !deathOnce){
			deathOnce = true;
			Destroy(gameObject);
			GameObject deadEf = Instantiate(deadReplace, gameObject.transform.position, gameObject.transform.rotation) as GameObject;
			// The corpse shows an arrow or a knife only if one struck this enemy earlier.
			if(arrowTrue)deadEf.gameObject.GetComponent<deadKnifeArrowShow>().arrowInDead.SetActive(true);
			if(knifeTrue)deadEf.gameObject.GetComponent<deadKnifeArrowShow>().knifeInDead.SetActive(true);
			Handheld.Vibrate();
			GameManager.Cash = GameManager.Cash + CashAward;
			// Stored cash and kills persist across levels, while the static Cash is reset to 0 in
			// GameManager.Start.
			PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash") +  CashAward);
			PlayerPrefs.SetInt("Kills",PlayerPrefs.GetInt("Kills") +  1);
			SoundManager.enemyDieB = true;
			HeroAnim.KnifePowerKills++;

		}
}

	void OnCollisionEnter(Collision other){
		if(other.collider.tag == "bullet"){ 
			Debug.Log("Bullet");
			enemyHealth = enemyHealth - 100;
			Destroy(other.gameObject);
			GameObject floatyhit = Instantiate(bloodEffect, knifeIn.transform.position, knifeIn.transform.rotation) as GameObject;
			Destroy(floatyhit, 1f);
			SoundManager.ninjaBulletHit = true;
		}

		else if (other.collider.tag == "punchKick" && HeroAnim.ninjaStrike && !HeroAnim.swordActive){
			Debug.Log("Punck Kick");
			enemyHealth = enemyHealth - 5;
			SoundManager.ninjaPunchHit = true;
		}

		else if (other.collider.tag == "punchKick" && HeroAnim.ninjaStrike && HeroAnim.swordActive){
			// Example: energy 98 plus a roll of 3 gives 101, which is at least 100, so it resets
			// to 0 and adds one bar; anything above 100 is dropped.
			PlayerPrefs.SetInt("EnergyValue",PlayerPrefs.GetInt("EnergyValue") + Random.Range(2,4));

			if(PlayerPrefs.GetInt("EnergyValue") >= 100){
				PlayerPrefs.SetInt("EnergyValue",0);
				PlayerPrefs.SetInt("EnergyBars",PlayerPrefs.GetInt("EnergyBars") + 1);
			}


			if(getDamage){
			// Example: swordDamage 20 with WeaponSelected 2 removes 20 + 14 = 34 health.
			enemyHealth = enemyHealth - swordDamage - (PlayerPrefs.GetInt("WeaponSelected") * 7);
			SoundManager.ninjaHitSword = true;
			GameObject floatyhit2 = Instantiate(bloodEffect, knifeIn.transform.position, knifeIn.transform.rotation) as GameObject;
			Destroy(floatyhit2, 1f);
			}

			else {getDamage = true;
				Vector3 spawnPos = knifeIn.transform.position;
				// Moves the sparks slightly off the knife point.
				spawnPos.z = spawnPos.z - 0.6f;
				spawnPos.x = spawnPos.x + 0.1f;
				SoundManager.metalClash = true;
				GameObject floatyhit3 = Instantiate(sparkEffect, spawnPos, knifeIn.transform.rotation) as GameObject;
				Destroy(floatyhit3, 0.3f);

			}
		}
		
		else if (other.collider.tag == "arrow"){
			Debug.Log("Arrow");
			enemyHealth = enemyHealth - 100;
			Destroy(other.gameObject);
			arrowIn.SetActive(true);
			arrowTrue = true;
			GameObject floatyhit5 = Instantiate(bloodEffect, knifeIn.transform.position, knifeIn.transform.rotation) as GameObject;
			Destroy(floatyhit5, 1f);
			SoundManager.ninjaArrowHit = true;
		}

		else if (other.collider.tag == "knife"){ 
			Debug.Log("Knife");
			enemyHealth = enemyHealth - 100;
			Destroy(other.gameObject);
			SoundManager.ninjaKnifeHit = true;
			GameObject floatyhit6 = Instantiate(bloodEffect, knifeIn.transform.position, knifeIn.transform.rotation) as GameObject;
			Destroy(floatyhit6, 1f);
			knifeIn.SetActive(true);
			knifeTrue = true;
		}



	}



}
