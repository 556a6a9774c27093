/*
 * Offers a single reward-video prompt once health falls below 100 during unpaused play, freezing
 * time while shown. Accepting with a video ready saves a flag, marks the game paused and restores
 * health to 1000; otherwise a brief notice appears. Declining closes the prompt and resumes time.
 */
using UnityEngine;

public class RewardVideoScript : MonoBehaviour {

	public Texture rewardVideoDialog;

	public GUISkin rewardSkin;

	public Texture noVideoAvailable;


	private bool noVideo;

	private bool askforVideo;


	private bool once;

	// Use this for initialization

	private bool notAvailable;
	void Start () {
		noVideo = false;
		
		// Cleared after the first prompt and never set again, so the offer appears at most once
		// per instance.
		once = true;
	}
	
	// Update is called once per frame
	void Update () {

		if (!GameManager.LevelCleared && !GameManager.GameOver && !GameManager.GamePaused && GameObject.FindGameObjectWithTag ("Player").GetComponent <PlayerHealthDeath> ().playerHealth < 100 && once) {
			askforVideo = true;
			once = false;
			// A timeScale of 0 halts gameplay, but OnGUI keeps running, so the prompt's buttons
			// still respond.
			Time.timeScale = 0;
		}

	
	}

	void OnGUI(){
	

		if (askforVideo) {

			GUI.DrawTexture(new Rect(Screen.width*0.25f,Screen.height*0.25f,Screen.width*0.5f,Screen.height*0.5f) ,rewardVideoDialog );

			if (GUI.Button(new Rect(Screen.width*0.275f,Screen.height*0.6f,Screen.width*0.2f,Screen.height*0.1f) , string.Empty, rewardSkin.customStyles[0])){
				
				if (GameObject.Find ("AdCallerObject").GetComponent<AdCallerScript> ().isRewardVideo ()) {
					
					PlayerPrefs.SetInt ("RewardVideo", 1);
					
					GameManager.GamePaused = true;
					
					GameObject.FindGameObjectWithTag ("Player").GetComponent <PlayerHealthDeath> ().playerHealth = 1000;
					
				} else {
					notAvailable = true;
					// Time resumes on the next line, since Invoke counts scaled time and would
					// never fire at a timeScale of 0.
					Invoke("FalseAvailable", 0.5f);
					Time.timeScale = 1;
				}
				
				
				askforVideo = false;
			}
			
			if (GUI.Button(new Rect(Screen.width*0.525f,Screen.height*0.6f,Screen.width*0.2f,Screen.height*0.1f) , string.Empty, rewardSkin.customStyles[1])){
				
				askforVideo = false;
				
				Time.timeScale = 1;
				

			}

		}

		if (notAvailable) {

			GUI.DrawTexture(new Rect(Screen.width*0.2f,Screen.height*0.4f,Screen.width*0.6f,Screen.height*0.2f),noVideoAvailable);
		
		}
		


	}

	void FalseAvailable(){
		notAvailable = false;
		Time.timeScale = 1;
	}

}
