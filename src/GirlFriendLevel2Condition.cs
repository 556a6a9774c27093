/*
 * Clears the level when the player-tagged object touches this object.
 */
using UnityEngine;

public class GirlFriendLevel2Condition : MonoBehaviour {

	void Start () {

	}
	
	void Update () {
	
	}

	void OnCollisionEnter(Collision other){
		if(other.gameObject.tag == "Player")GameManager.LevelCleared = true;
	}

}
