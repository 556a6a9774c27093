using UnityEngine;

public class playerHealthBar : MonoBehaviour {
	
	float healthlerp;
	
	// Use this for initialization
	void Start () 
	{
		// Zero scale hides this object; only the OnGUI bar shows.
		transform.localScale = Vector3.zero;
		healthlerp = 1f;
	}
	
	// Update is called once per frame
	void Update () {
		 // Eases toward playerHealth/1000 once a frame; health 500 targets half the full
		 // 30%-of-screen-width bar.
		 healthlerp =  Mathf.Lerp(healthlerp, gameObject.transform.root.gameObject.GetComponent<PlayerHealthDeath>().playerHealth/1000f, 1f* Time.deltaTime);
	}
	
	void OnGUI()
	{
		if(!GameManager.GameOver && !GameManager.LevelCleared && !GameManager.GamePaused)
		{
			GUI.DrawTexture(new Rect(Screen.width * 0.6f, Screen.height * 0.04f, Screen.width * 0.3f* healthlerp, Screen.height*0.08f), GameObject.Find("GameManager").GetComponent<GameManager>().playerHealthBar);
		
		}
	}
	
}
