/*
 * Tracks player health, lowered by enemy-tagged or sword-named colliders, and swaps the player for
 * a celebration object on level clear or a ragdoll at zero health, which sets game over.
 */
using UnityEngine;

public class PlayerHealthDeath : MonoBehaviour {
	
	[HideInInspector]
	public int playerHealth;

	public GameObject blood;

	public Transform bloodPoint;

	public GameObject ragdoll;

	public GameObject celebrateNin;

	public int playerDamage;

	public Texture[] ninjaCloths;

	// Use this for initialization
	void Start () {
		playerHealth = 1000;

		GameObject.Find ("ninja").renderer.material.mainTexture = ninjaCloths [PlayerPrefs.GetInt ("ClothSelected")];


	
	}
	
	// Update is called once per frame
	void Update () {

		if (GameManager.LevelCleared) {
			Instantiate(celebrateNin, this.transform.position, this.transform.rotation);
			Destroy(this.gameObject);
		}
		else if (playerHealth <= 0) {
			Instantiate(ragdoll, this.transform.position, this.transform.rotation);

			Destroy(this.gameObject);

			GameManager.GameOver = true;

		}


	
	}

	void OnCollisionEnter(Collision other){
		if (other.collider.tag == "Enemy" || other.collider.name == "sword") {
			// Damage shrinks by 2 per cloth index: with playerDamage 50 and cloth 3, each hit
			// removes 44.
			playerHealth -= playerDamage - PlayerPrefs.GetInt("ClothSelected") * 2;
			SoundManager.ninjaHitSword = true;
			

			GameObject obj = Instantiate(blood, bloodPoint.position, bloodPoint.rotation) as GameObject;

			Destroy(obj, 1f);

		}
	}
}
