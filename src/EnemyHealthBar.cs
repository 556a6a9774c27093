using UnityEngine;

/// <summary>
/// Draws the health bar of the enemy whose turn it is, hiding it for the others.
/// </summary>
public class EnemyHealthBar : MonoBehaviour {

	bool once;
	float healthlerp;

		void Start () {
		if(!transform.root.gameObject.GetComponent<EnemyAttack>().myTurn) gameObject.SetActive(false);
		// Checks once a second, since the turn can move to another enemy during the fight.
		InvokeRepeating("CheckFightStatus",1f,1f);
		once = true;
		transform.localScale = Vector3.zero;
		healthlerp = 1f;

		}

		void Update () {
		// Health is read as a fraction of 100, so the bar is full at 100 and eases toward the new
		// value at rate 3 per second, once a frame.
		healthlerp = Mathf.Lerp(healthlerp,gameObject.transform.root.gameObject.GetComponent<EnemyDie>().enemyHealth * 1 / 100f,3 * Time.deltaTime);
		}

		void OnGUI(){

		if(!GameManager.GameOver && !GameManager.LevelCleared && !GameManager.GamePaused)
		GUI.DrawTexture(new Rect((Screen.width * 0.25f), (Screen.height * 0.04f),(Screen.width * 0.3f) * healthlerp, (Screen.height * 0.08f)),GameObject.Find("GameManager").GetComponent<GameManager>().enemyHealthBar);	
		
		}

	void CheckFightStatus(){
		if (transform.root.gameObject.GetComponent<EnemyAttack>().myTurn) gameObject.SetActive(true);
		else gameObject.SetActive(false);
	}

}
