/*
 * Passes the attack turn down a fixed enemy list: the first enemy holds it at start, then
 * destroyed slots hand it on.
 */
using UnityEngine;

public class MultipleSequenced : MonoBehaviour {

	public GameObject[] enemyAll;

	public static int enemyIndex;

	// Use this for initialization
	void Start () {

		enemyIndex = 0;

		enemyAll [0].GetComponent<EnemyAttack> ().myTurn = true;

		InvokeRepeating ("update", 3, 2);
	
	}
	
	void update () {
		for (int i=0 ; i<enemyAll.Length ; i++) {
			// Every null slot whose next slot is live gives that next enemy the turn.
			if (enemyAll[i] == null && i+1 < enemyAll.Length && enemyAll[i+1] != null){
				enemyAll[i+1].GetComponent<EnemyAttack>().myTurn = true;
				enemyIndex = i+1;
				Debug.Log(enemyIndex );
			}
		}
	
	}
}
