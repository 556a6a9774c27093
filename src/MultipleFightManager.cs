using UnityEngine;

public class MultipleFightManager : MonoBehaviour {

	public GameObject[] allEnemies;

	private float[] betDistance;

	private GameObject ninjaPlayer;

	int indexMin;

	float min = 1000;

	// Use this for initialization
	void Start () {

		ninjaPlayer = GameObject.FindGameObjectWithTag ("Player");

		// Turns are reassigned once a second, starting three seconds in.
		InvokeRepeating ("myTurnCheck",3,1);

		betDistance = new float[allEnemies.Length];
	
	}
	
	void myTurnCheck () {

		min = 1000;
		indexMin = -1;

		for (int i=0; i<allEnemies.Length; i++) {
			if (allEnemies[i] != null && !GameManager.GameOver){
				betDistance[i] = Vector3.Distance(ninjaPlayer.transform.position,allEnemies[i].transform.position);
			}
			else{
				// Empty slots, or every slot once the game is over, get 1000 plus the index, which
				// never beats the starting min of 1000, so then no enemy has the turn.
				betDistance[i] = 1000 + i;
			}
		}

		for (int i= 0; i<allEnemies.Length; i++) {
			if(allEnemies[i]!= null && min > betDistance[i]){
				min = betDistance[i];
				indexMin = i;
			}
		}
		for (int i=0; i<allEnemies.Length; i++) {
			if( allEnemies[i]!= null){
				if(i == indexMin){
					allEnemies[i].GetComponent<EnemyAttack>().myTurn = true;
				}else{
					allEnemies[i].GetComponent<EnemyAttack>().myTurn = false;
				}
			}
		}
		Debug.Log(indexMin);
	}
}
