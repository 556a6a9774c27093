/*
 * Runs level state and the on-screen menus. Start picks the environment and camera from the stored
 * level number, resets the static round flags, stored flags and ammo, and logs the level screen
 * for levels 1 to 10. The objective image shows until the first key press; that press switches to
 * the ninja camera and, 2 s later, ends the enemies' intro idle. OnGUI then draws the game-over,
 * level-cleared or pause panel, or the in-play HUD with a pause button. Other scripts set and read
 * the static GameOver, LevelCleared and GamePaused flags.
 */
using UnityEngine;
using GoogleMobileAds.Api;


public class GameManager : MonoBehaviour {

	/// <summary>
	/// These static flags are set from outside, for example by GirlFriendLevel2Condition on
	/// contact. Start resets them on every scene load.
	/// </summary>
	public static bool GameOver;
	public static bool LevelCleared;
	public static bool GamePaused;
	/// <summary>
	/// True while the objective image is shown and the game waits for the first key.
	/// </summary>
	bool Obj;
	/// <summary>
	/// These guards make once-only actions fire a single time even though OnGUI runs several times
	/// per frame.
	/// </summary>
	bool LevelClearedOnce;
	bool GameOverOnce;
	bool PauseOnce;
	public static int Cash;

	public GUISkin gameSkin;
	public Texture gamePauseTex;
	public Texture gameOverTex;
	public Texture gameClearTex;
	public Texture levelObj;
	public Texture enemyHealthBar;
	public Texture playerHealthBar;
	public Texture energyBar;
	public GameObject startCamera;
	public GameObject ninjaCamera;
	public  GameObject Environment1;
	public  GameObject Environment2;

	void Start () {
		// Example: level 3 uses the first environment, a 150 far clip and the start camera. Level
		// 7 uses the second environment, a 100 far clip and the ninja camera from the start.
		if(PlayerPrefs.GetInt("LevelMangerValue") <= 5){
		Environment1.SetActive(true);
		Environment2.SetActive(false);
		ninjaCamera.camera.farClipPlane = 150;
		startCamera.SetActive(true);
		ninjaCamera.SetActive(false);}
		else{Environment2.SetActive(true);
				Environment1.SetActive(false);
				ninjaCamera.camera.farClipPlane = 100;
				startCamera.SetActive(false);
				ninjaCamera.SetActive(true);
		}
		GameOver = false;
		LevelCleared = false;
		GamePaused = false;
		Obj = true;
		PlayerPrefs.SetInt("Pause",0);
		PlayerPrefs.SetInt("LevelClear",0);
		PlayerPrefs.SetInt("GameOver",0);
		PlayerPrefs.SetInt("RewardVideo",0);
		PlayerPrefs.SetInt("Load",0);

		LevelClearedOnce = true;
		GameOverOnce = true;
		PauseOnce = true;
		gameSkin.customStyles[4].fontSize = Screen.width*15/500;
		Cash = 0;
		// Knife and arrow counts are refilled to 5 on every level load.
		PlayerPrefs.SetInt("KnifeCount",5);
		PlayerPrefs.SetInt("ArrowCount",5);
		// Example: a 1000-pixel-wide screen gives font size 20.
		gameSkin.customStyles[4].fontSize = Screen.width*10/500;
		if(PlayerPrefs.GetInt("LevelMangerValue") == 1){
			GoogleAnalyticsV3.instance.LogScreen("Level 1");
		}
		if(PlayerPrefs.GetInt("LevelMangerValue") == 2){
			GoogleAnalyticsV3.instance.LogScreen("Level 2");
		}		
		if(PlayerPrefs.GetInt("LevelMangerValue") == 3){
			GoogleAnalyticsV3.instance.LogScreen("Level 3");
		}		
		if(PlayerPrefs.GetInt("LevelMangerValue") == 4){
			GoogleAnalyticsV3.instance.LogScreen("Level 4");
		}		
		if(PlayerPrefs.GetInt("LevelMangerValue") == 5){
			GoogleAnalyticsV3.instance.LogScreen("Level 5");
		}		
		if(PlayerPrefs.GetInt("LevelMangerValue") == 6){
			GoogleAnalyticsV3.instance.LogScreen("Level 6");
		}		
		if(PlayerPrefs.GetInt("LevelMangerValue") == 7){
			GoogleAnalyticsV3.instance.LogScreen("Level 7");
		}
		if(PlayerPrefs.GetInt("LevelMangerValue") == 8){
			GoogleAnalyticsV3.instance.LogScreen("Level 8");
		}
		if(PlayerPrefs.GetInt("LevelMangerValue") == 9){
			GoogleAnalyticsV3.instance.LogScreen("Level 9");
		}	if(PlayerPrefs.GetInt("LevelMangerValue") == 10){
			GoogleAnalyticsV3.instance.LogScreen("Level 10");
		}
	}

	void Update () {
	if(Obj){
			// Any key dismisses the objective image.
			if(Input.anyKeyDown){
			Obj = false;
			Invoke("startEnd",2f);
			startCamera.SetActive(false);
			ninjaCamera.SetActive(true);
		}}
	}

	void OnGUI(){
	
		if(Obj){
			GUI.DrawTexture(new Rect((Screen.width * 0.3f), (Screen.height * 0.2f),(Screen.width * 0.4f), (Screen.height * 0.6f)),levelObj);
		}
		
		if(GameOver){
		GUI.DrawTexture(new Rect((Screen.width * 0.025f), (Screen.height * 0.15f),(Screen.width * 0.5f), (Screen.height * 0.7f)),gameOverTex);
			if(GUI.Button(new Rect((Screen.width * 0.18f),(Screen.height * 0.35f),(Screen.width * 0.2f),(Screen.height * 0.1f)),string.Empty,gameSkin.customStyles[1])){
			// Reloads the current scene and shows the loading spinner; the log call after it still
			// runs in this pass.
			Application.LoadLevel(Application.loadedLevel);Load();
			GoogleAnalyticsV3.instance.LogEvent("Game Play","Level" + PlayerPrefs.GetInt("LevelMangerValue").ToString(),"Restart Button",1);
			}
			if(GUI.Button(new Rect((Screen.width * 0.18f),(Screen.height * 0.6f),(Screen.width * 0.2f),(Screen.height * 0.1f)),string.Empty,gameSkin.customStyles[2])){
			Application.LoadLevel(1);Load();
			GoogleAnalyticsV3.instance.LogEvent("Game Play","Level" + PlayerPrefs.GetInt("LevelMangerValue").ToString(),"Menu Button",1);
			
			}

			// The stored GameOver flag is written 1 s after the panel first appears.
			if(GameOverOnce){GameOverOnce = false;Invoke("GameOverAdfunc", 1f);GoogleAnalyticsV3.instance.LogScreen("Game Over");}

		}

		else if(LevelCleared){

			if(LevelClearedOnce){LevelClearedOnce = false;
				// The guard means each clear adds to LevelsCleared only once.
				PlayerPrefs.SetInt("LevelsCleared", PlayerPrefs.GetInt("LevelsCleared") + 1);
				Invoke("LevelClearAdfunc", 1f);
				GoogleAnalyticsV3.instance.LogScreen("Levels Cleared");
			}
		GUI.DrawTexture(new Rect((Screen.width * 0.025f), (Screen.height * 0.15f),(Screen.width * 0.5f), (Screen.height * 0.7f)),gameClearTex);
			// Written before the Next button raises the level number.
			PlayerPrefs.SetInt("LevelsDone",PlayerPrefs.GetInt("LevelMangerValue")+1);
			// The Next button is hidden at level 10. The reload takes effect after this frame, so
			// the new scene's Start reads the raised level number.
			if(PlayerPrefs.GetInt("LevelMangerValue") != 10 && GUI.Button(new Rect((Screen.width * 0.18f),(Screen.height * 0.325f),(Screen.width * 0.2f),(Screen.height * 0.1f)),string.Empty,gameSkin.customStyles[3])){
				Application.LoadLevel(Application.loadedLevel);
				PlayerPrefs.SetInt("LevelMangerValue",PlayerPrefs.GetInt("LevelMangerValue")+1);
				Load();
				GoogleAnalyticsV3.instance.LogEvent("Game Play","Level" + PlayerPrefs.GetInt("LevelMangerValue").ToString(),"Next Button",1);
										}
			if(GUI.Button(new Rect((Screen.width * 0.18f),(Screen.height * 0.5f),(Screen.width * 0.2f),(Screen.height * 0.1f)),string.Empty,gameSkin.customStyles[1])){
				Application.LoadLevel(Application.loadedLevel);	
				Load();
				GoogleAnalyticsV3.instance.LogEvent("Game Play","Level" + PlayerPrefs.GetInt("LevelMangerValue").ToString(),"Restart Button",1);
										}
			if(GUI.Button(new Rect((Screen.width * 0.18f),(Screen.height * 0.675f),(Screen.width * 0.2f),(Screen.height * 0.1f)),string.Empty,gameSkin.customStyles[2])){
				Application.LoadLevel(1);
				Load();
				GoogleAnalyticsV3.instance.LogEvent("Game Play","Level" + PlayerPrefs.GetInt("LevelMangerValue").ToString(),"Menu Button",1);
			}

				
	
		}

		else if(GamePaused){

		GUI.DrawTexture(new Rect((Screen.width * 0.025f), (Screen.height * 0.15f),(Screen.width * 0.5f), (Screen.height * 0.7f)),gamePauseTex);
			if(GUI.Button(new Rect((Screen.width * 0.18f),(Screen.height * 0.325f),(Screen.width * 0.2f),(Screen.height * 0.1f)),string.Empty,gameSkin.customStyles[0])){
			// Resume and the other pause buttons restore timeScale, since pausing set it to 0 and
			// a reloaded scene would otherwise start frozen.
			Time.timeScale = 1;
			GamePaused = false;
			GoogleAnalyticsV3.instance.LogEvent("Game Play","Level" + PlayerPrefs.GetInt("LevelMangerValue").ToString(),"Resume Button",1);}
			if(GUI.Button(new Rect((Screen.width * 0.18f),(Screen.height * 0.5f),(Screen.width * 0.2f),(Screen.height * 0.1f)),string.Empty,gameSkin.customStyles[1])){
			Time.timeScale = 1;
			Application.LoadLevel(Application.loadedLevel);Load();
			GoogleAnalyticsV3.instance.LogEvent("Game Play","Level" + PlayerPrefs.GetInt("LevelMangerValue").ToString(),"Restart Button",1);
			}
			if(GUI.Button(new Rect((Screen.width * 0.18f),(Screen.height * 0.675f),(Screen.width * 0.2f),(Screen.height * 0.1f)),string.Empty,gameSkin.customStyles[2])){
			Time.timeScale = 1;
			Application.LoadLevel(1);Load();
			GoogleAnalyticsV3.instance.LogEvent("Game Play","Level" + PlayerPrefs.GetInt("LevelMangerValue").ToString(),"Menu Button",1);
			
			}

			// Only the first pause in a level writes this, because PauseOnce is reset only in
			// Start.
			if(PauseOnce){PauseOnce = false;PlayerPrefs.SetInt("Pause",1);}
		}

		if(!GamePaused && !GameOver && !LevelCleared){

			// Pausing works from either the corner button or the Escape key.
			if(GUI.Button(new Rect((Screen.width * 0f),(Screen.height * 0f),(Screen.width * 0.1f),(Screen.width * 0.1f)),string.Empty,gameSkin.customStyles[5]) || Input.GetKeyDown(KeyCode.Escape)){
				Time.timeScale = 0;
				GamePaused = true;
			}
			
			GUI.Label(new Rect((Screen.width * 0.65f), (Screen.height * 0.001f),(Screen.width * 0.1f), (Screen.height * 0.1f)),"Player Health",gameSkin.customStyles[4]);
			GUI.Label(new Rect((Screen.width * 0.3f), (Screen.height * 0.001f),(Screen.width * 0.1f), (Screen.height * 0.1f)),"Enemy Health",gameSkin.customStyles[4]);
			// The HUD reads energy and cash from stored prefs, not from the static Cash.
			GUI.Label(new Rect((Screen.width * 0.11f), (Screen.height * 0.12f),(Screen.width * 0.1f), (Screen.height * 0.1f)),"Energy: " + PlayerPrefs.GetInt("EnergyBars").ToString() + string.Empty,gameSkin.customStyles[4]);
			GUI.Label(new Rect((Screen.width * 0.125f), (Screen.height * 0.08f),(Screen.width * 0.1f), (Screen.height * 0.1f)),string.Empty + PlayerPrefs.GetInt("EnergyValue").ToString() + "%",gameSkin.customStyles[4]);
			GUI.Label(new Rect((Screen.width * 0.1f), (Screen.height * 0.01f),(Screen.width * 0.1f), (Screen.height * 0.1f)),"Cash: " + PlayerPrefs.GetInt("Cash").ToString() + string.Empty,gameSkin.customStyles[4]);

	}}

	void startEnd(){
		// Ends the intro idle for all enemies at once, because the flag is static.
		EnemyAttack.startWelcome = false;

	}

	void GameOverAdfunc(){
	PlayerPrefs.SetInt("GameOver",1);
	}

	void LevelClearAdfunc(){
		PlayerPrefs.SetInt("LevelClear",1);

	}

	void Load(){
	// Shows a large activity indicator while the next scene loads.
	Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
	Handheld.StartActivityIndicator();
	}

}
