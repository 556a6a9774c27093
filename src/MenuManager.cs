/*
 * Runs the main menu as an immediate-mode GUI. Private flags choose which panel OnGUI draws each
 * frame, and PlayerPrefs holds all persistent state: audio toggles, cash, unlocked and selected
 * items, and level progress. Play leads to weapon selection, then cloth selection, then the level
 * grid. A level button there loads scene index 2 after storing the chosen level number. Weapon and
 * cloth browsing moves static indices on NinjaSelectionMenu, and those indices are reset to the
 * saved selections whenever the player leaves either panel.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;


public class MenuManager : MonoBehaviour {
	
	/// <summary>
	/// menuSkin.customStyles is indexed from 0 up to 29 across the panels, so the skin needs at
	/// least 30 custom styles. Index 25 is the shared text style whose font size Start scales.
	/// leaderguiSkin uses only styles 0 and 1.
	/// </summary>
	public GUISkin menuSkin, leaderguiSkin;
	
	public GameObject musicObject;
	
	public Texture background, mainMenuTex, levelsTex, settingsTex, exitTex, lockedTex,featureLocked;

	/// <summary>
	/// Opened unchanged by the More Apps button.
	/// </summary>
	public string moreAppLink;

	/// <summary>
	/// Appended to the store page address used by both the Share button and the exit panel's rate
	/// button.
	/// </summary>
	public string bundleIDreview;

	/// <summary>
	/// OnGUI tests isMenu, isLevels, isSettings and isExit in that order in one else-if chain, so
	/// only the first true flag's panel is drawn. lockstatus shows the locked badge on the level
	/// grid.
	/// </summary>
	private bool isMenu, isSettings, isLevels, isExit, lockstatus;

	/// <summary>
	/// These two panels sit outside the else-if chain and are drawn after it. Every transition into
	/// them clears the chain's flags, so they never overlap another panel.
	/// </summary>
	private bool weaponSelection,clothSelection;

	private int weaponIndex,clothIndex;

    /// <summary>
    /// Indexed by NinjaSelectionMenu.weaponIndex, so it needs an entry for every index the arrows
    /// can reach. The same holds for ClothPrice with clothIndex.
    /// </summary>
    public int[] WeaponPrice;
    public int[] ClothPrice;

	/// <summary>
	/// Restores audio state from PlayerPrefs and seeds first-run data before the first OnGUI.
	/// </summary>
	void Start () {

		GoogleAnalyticsV3.instance.StartSession();

		GoogleAnalyticsV3.instance.LogScreen("Main Menu");

		// Integer arithmetic scales the font with screen width; for example, a 1000 px wide screen
		// gives 1000 * 20 / 500 = 40.
		menuSkin.customStyles[25].fontSize = Screen.width * 20 / 500;
		// Time.timeScale carries over between scene loads, so it is set back to normal speed here.
		Time.timeScale = 1.0f;
		
		isMenu = true;
		isSettings = false;
		isLevels = false;
		isExit = false;
		lockstatus = false;

		// A missing key reads as 0, so music starts on by default. Any value other than 0 or 1
		// leaves the music object as it is in the scene.
		if (PlayerPrefs.GetInt ("Music") == 0) {
			musicObject.SetActive(true);	
		} else if (PlayerPrefs.GetInt ("Music") == 1) {
			musicObject.SetActive(false);	
		}

		// AudioListener.volume is global and silences all sound effects. As with music, 0 or a
		// missing key means on.
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			AudioListener.volume = 1.0f;
		} else if (PlayerPrefs.GetInt ("Sound") == 1) {
			AudioListener.volume = 0.0f;
		}

		// Runs once per install: item 0 of each kind is unlocked, the starting cash is 1000, and
		// setting OnceOnly to 1 keeps this from running again.
		if (PlayerPrefs.GetInt ("OnceOnly") == 0) {
			PlayerPrefs.SetInt("ClothUnlocked0",1);
			PlayerPrefs.SetInt("WeaponUnlocked0",1);
			PlayerPrefs.SetInt("OnceOnly",1);
			PlayerPrefs.SetInt("Cash",1000);
		} 
	}

	/// <summary>
	/// The back key from any panel, including the selection panels, clears every other flag and
	/// opens the exit dialog.
	/// </summary>
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			isExit = true;
			isMenu = false;
			isSettings = false;
			isLevels = false;
			lockstatus = false;
			weaponSelection = false;
			clothSelection = false;

			GoogleAnalyticsV3.instance.LogEvent("Ninja Assassin Sword Fight", "Main Menu", "Exit Dialog", 1);
		}
	}

	/// <summary>
	/// Can run several times per frame. GUI.Button returns true only on the click event, so each
	/// click's state change happens once.
	/// </summary>
	void OnGUI () {
		// The full-screen background is skipped while either selection panel is open.
		if (!weaponSelection && !clothSelection) {
			GUI.DrawTexture (new Rect (0.0f, 0.0f, Screen.width, Screen.height), background);
		}

		// Cash is read from PlayerPrefs every pass, so a purchase shows at once.
		GUI.Label (new Rect(Screen.width * 0.8f,Screen.height * 0.01f,Screen.width * 0.2f,Screen.height * 0.1f),"Cash: "+PlayerPrefs.GetInt ("Cash").ToString (),menuSkin.customStyles[25]);


		if (isMenu) {

			GUI.DrawTexture (new Rect (Screen.width * 0.275f, Screen.height * 0.125f, Screen.width * 0.4f, Screen.height * 0.7f), mainMenuTex);

			// Play goes to weapon selection first, not straight to the level grid.
			if (GUI.Button (new Rect(Screen.width * 0.38f,Screen.height * 0.28f,Screen.width * 0.2f,Screen.height * 0.1f),string.Empty,menuSkin.customStyles[0])) {
				weaponSelection = true;
				isMenu = false;

				GoogleAnalyticsV3.instance.LogEvent("Ninja Assassin Sword Fight", "Main Menu", "Play Button", 1);
			}
			if (GUI.Button (new Rect(Screen.width * 0.38f,Screen.height * 0.405f,Screen.width * 0.2f,Screen.height * 0.1f),string.Empty,menuSkin.customStyles[2])) {
				isSettings = true;
				isMenu = false;

				GoogleAnalyticsV3.instance.LogEvent("Ninja Assassin Sword Fight", "Main Menu", "Settings Dialog", 1);
			}
			if (GUI.Button (new Rect(Screen.width * 0.38f,Screen.height * 0.53f,Screen.width * 0.2f,Screen.height * 0.1f),string.Empty,menuSkin.customStyles[3])) {
				Application.OpenURL (moreAppLink);

				GoogleAnalyticsV3.instance.LogEvent("Ninja Assassin Sword Fight", "Main Menu", "More Apps Button", 1);
			}
			if (GUI.Button (new Rect(Screen.width * 0.38f,Screen.height * 0.655f,Screen.width * 0.2f,Screen.height * 0.1f),string.Empty,menuSkin.customStyles[1])) {
				Application.OpenURL ("https://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=" + bundleIDreview);
				
				GoogleAnalyticsV3.instance.LogEvent("Ninja Assassin Sword Fight", "Main Menu", "Share Button", 1);
			}
			// If the local user is not signed in, sign-in is started with its result ignored, and
			// the leaderboard UI is requested right away without waiting for it.
			if (GUI.Button (new Rect(Screen.width * 0.1f,Screen.height * 0.7f,Screen.width * 0.11f,Screen.width * 0.11f),string.Empty,leaderguiSkin.customStyles[1])) {
				
				if (!Social.localUser.authenticated)
				{
					Social.localUser.Authenticate((bool success) => {});
				}
				
				Social.ShowLeaderboardUI();
				
				GoogleAnalyticsV3.instance.LogEvent("Ninja Assassin Sword Fight", "Main Menu", "Leaderboard Button", 1);
			}
			// Same sign-in handling as the leaderboard button, but opens the achievements UI
			// instead.
			if (GUI.Button (new Rect(Screen.width * 0.01f,Screen.height * 0.55f,Screen.width * 0.11f,Screen.width * 0.11f),string.Empty,leaderguiSkin.customStyles[0])) {
				
				if (!Social.localUser.authenticated)
				{
					Social.localUser.Authenticate((bool success) => {});
				}
				
				Social.ShowAchievementsUI();
				
				GoogleAnalyticsV3.instance.LogEvent("Ninja Assassin Sword Fight", "Main Menu", "Achievement Button", 1);
			}

		} else if (isLevels) {

			GUI.DrawTexture (new Rect (Screen.width * 0.1f, Screen.height * 0.05f, Screen.width * 0.8f, Screen.height * 0.85f), levelsTex);

			// Each level button loads scene index 2 and stores its level number (1 to 10) under
			// LevelMangerValue. Load then shows the spinner. Level 1 needs no progress.
			if (GUI.Button (new Rect(Screen.width * 0.135f,Screen.height * 0.2f,Screen.width * 0.2f,Screen.height * 0.1f),string.Empty,menuSkin.customStyles[5])) {
				Application.LoadLevel(2);
				PlayerPrefs.SetInt("LevelMangerValue",1);
				Load();
			}
			if (GUI.Button (new Rect(Screen.width * 0.135f,Screen.height * 0.325f,Screen.width * 0.2f,Screen.height * 0.1f),string.Empty,menuSkin.customStyles[6])) {
				// Level n opens only when LevelsDone >= n. For example, LevelsDone = 3 opens
				// levels 2 and 3, while level 4 sets lockstatus. LockFalse is scheduled 2 seconds
				// later on both branches to hide the badge again.
				if (PlayerPrefs.GetInt ("LevelsDone") >= 2) {
					Application.LoadLevel(2);
					PlayerPrefs.SetInt("LevelMangerValue",2);
					Load();
				} else {
					lockstatus = true;
				}
				Invoke("LockFalse",2.0f);
			}
			if (GUI.Button (new Rect(Screen.width * 0.135f,Screen.height * 0.45f,Screen.width * 0.2f,Screen.height * 0.1f),string.Empty,menuSkin.customStyles[7])) {
				if (PlayerPrefs.GetInt ("LevelsDone") >= 3) {
					Application.LoadLevel(2);
					PlayerPrefs.SetInt("LevelMangerValue",3);
					Load();
				} else {
					lockstatus = true;
				}
				Invoke("LockFalse",2.0f);
			}
			if (GUI.Button (new Rect(Screen.width * 0.135f,Screen.height * 0.575f,Screen.width * 0.2f,Screen.height * 0.1f),string.Empty,menuSkin.customStyles[8])) {
				if (PlayerPrefs.GetInt ("LevelsDone") >= 4) {Application.LoadLevel(2);
					PlayerPrefs.SetInt("LevelMangerValue",4);
					Load();
				} else {
					lockstatus = true;
				}
				Invoke("LockFalse",2.0f);
			}
			if (GUI.Button (new Rect(Screen.width * 0.135f,Screen.height * 0.7f,Screen.width * 0.2f,Screen.height * 0.1f),string.Empty,menuSkin.customStyles[9])) {
				if (PlayerPrefs.GetInt ("LevelsDone") >= 5) {
					Application.LoadLevel(2);
					PlayerPrefs.SetInt("LevelMangerValue",5);
					Load();
				} else {
					lockstatus = true;								
				}
				Invoke("LockFalse",2.0f);
			}
			// The second column repeats the pattern for levels 6 to 10, using styles 17 to 21.
			if (GUI.Button (new Rect(Screen.width * 0.38f,Screen.height * 0.2f,Screen.width * 0.2f,Screen.height * 0.1f),string.Empty,menuSkin.customStyles[17])) {
				if (PlayerPrefs.GetInt("LevelsDone") >= 6) {
					Application.LoadLevel(2);
					PlayerPrefs.SetInt("LevelMangerValue",6);
					Load();
				} else {
					lockstatus = true;
				}
				Invoke("LockFalse",2.0f);
			}
			if (GUI.Button (new Rect(Screen.width * 0.38f,Screen.height * 0.325f,Screen.width * 0.2f,Screen.height * 0.1f),string.Empty,menuSkin.customStyles[18])) {
				if (PlayerPrefs.GetInt ("LevelsDone") >= 7) {
					Application.LoadLevel(2);
					PlayerPrefs.SetInt("LevelMangerValue",7);
					Load();
				} else {
					lockstatus = true;
				}
				Invoke("LockFalse",2.0f);
			}
			if (GUI.Button (new Rect(Screen.width * 0.38f,Screen.height * 0.45f,Screen.width * 0.2f,Screen.height * 0.1f),string.Empty,menuSkin.customStyles[19])) {
				if (PlayerPrefs.GetInt ("LevelsDone") >= 8) {
					Application.LoadLevel(2);
					PlayerPrefs.SetInt("LevelMangerValue",8);
					Load();
				} else {
					lockstatus = true;
				}
				Invoke("LockFalse",2.0f);
			}
			if (GUI.Button (new Rect(Screen.width * 0.38f,Screen.height * 0.575f,Screen.width * 0.2f,Screen.height * 0.1f),string.Empty,menuSkin.customStyles[20])) {
				if (PlayerPrefs.GetInt ("LevelsDone") >= 9) {Application.LoadLevel(2);
					PlayerPrefs.SetInt("LevelMangerValue",9);
					Load();
				} else {
					lockstatus = true;
				}
				Invoke("LockFalse",2.0f);
			}
			if (GUI.Button (new Rect(Screen.width * 0.38f,Screen.height * 0.7f,Screen.width * 0.2f,Screen.height * 0.1f),string.Empty,menuSkin.customStyles[21])) {
				if (PlayerPrefs.GetInt ("LevelsDone") >= 10) {
					Application.LoadLevel(2);
					PlayerPrefs.SetInt("LevelMangerValue",10);
					Load();
				} else {
					lockstatus = true;
				}
				Invoke("LockFalse",2.0f);
			}
			// Back from the level grid goes to cloth selection and drops any showing locked badge.
			if (GUI.Button (new Rect(Screen.width * 0.68f,Screen.height * 0.73f,Screen.width * 0.2f,Screen.height * 0.1f),string.Empty,menuSkin.customStyles[10])) {
				isLevels = false;
				lockstatus = false;
				
				clothSelection = true;
				
			}
			if (lockstatus) {
				GUI.DrawTexture (new Rect(Screen.width * 0.675f,Screen.height * 0.25f,Screen.width * 0.16f,Screen.height * 0.08f),lockedTex);
			}


		} else if (isSettings) {

			GUI.DrawTexture (new Rect (Screen.width * 0.275f, Screen.height * 0.125f, Screen.width * 0.4f, Screen.height * 0.7f), settingsTex);

			// The toggle's style shows the current state: 14 while music is on and 13 while it is
			// off. Pressing it flips both the stored value and the music object.
			if(PlayerPrefs.GetInt("Music")==0) {
				if (GUI.Button (new Rect(Screen.width * 0.38f,Screen.height * 0.3f,Screen.width * 0.2f,Screen.height * 0.1f),string.Empty,menuSkin.customStyles[14])) {
					PlayerPrefs.SetInt("Music",1);
					musicObject.SetActive(false);	
				}
			} else if (PlayerPrefs.GetInt ("Music") == 1) {
				if (GUI.Button (new Rect(Screen.width * 0.38f,Screen.height * 0.3f,Screen.width * 0.2f,Screen.height * 0.1f),string.Empty,menuSkin.customStyles[13])) {
					PlayerPrefs.SetInt("Music",0);
					musicObject.SetActive(true);
				}
			}

			// Pressing it flips the stored value and the listener volume together.
			if(PlayerPrefs.GetInt("Sound")==0) {
				if (GUI.Button (new Rect(Screen.width * 0.38f,Screen.height * 0.475f,Screen.width * 0.2f,Screen.height * 0.1f),string.Empty,menuSkin.customStyles[15])) {
					PlayerPrefs.SetInt("Sound",1);	
					AudioListener.volume = 0.0f;
				}
			} else if (PlayerPrefs.GetInt ("Sound") == 1) {
				if (GUI.Button (new Rect(Screen.width * 0.38f,Screen.height * 0.475f,Screen.width * 0.2f,Screen.height * 0.1f),string.Empty,menuSkin.customStyles[16])) {
					PlayerPrefs.SetInt("Sound",0);
					AudioListener.volume = 1.0f;
				}
			}

			// Back returns to the main menu. The audio choices are already saved, since each
			// toggle writes PlayerPrefs right away.
			if (GUI.Button (new Rect(Screen.width * 0.38f,Screen.height * 0.65f,Screen.width * 0.2f,Screen.height * 0.1f),string.Empty,menuSkin.customStyles[10])) {
				isSettings = false;
				isMenu = true;
			}
		}else if (isExit) {

			GUI.DrawTexture (new Rect (Screen.width * 0.275f, Screen.height * 0.125f, Screen.width * 0.4f, Screen.height * 0.7f), exitTex);

			if (GUI.Button (new Rect(Screen.width * 0.38f,Screen.height * 0.3f,Screen.width * 0.2f,Screen.height * 0.1f),string.Empty,menuSkin.customStyles[11])) {
				Application.Quit ();
				
				GoogleAnalyticsV3.instance.LogEvent("Ninja Assassin Sword Fight", "Main Menu", "Exit Dialog", 1);
			}
			// Dismisses the exit dialog and returns to the main menu.
			if (GUI.Button (new Rect(Screen.width * 0.38f,Screen.height * 0.475f,Screen.width * 0.2f,Screen.height * 0.1f),string.Empty,menuSkin.customStyles[12])) {
				isExit = false;
				isMenu = true;
			}
			// Opens the game's store page, built from bundleIDreview.
			if (GUI.Button (new Rect(Screen.width * 0.38f,Screen.height * 0.65f,Screen.width * 0.2f,Screen.height * 0.1f),string.Empty,menuSkin.customStyles[22])) {
				Application.OpenURL("https://play.google.com/store/apps/details?id=" + bundleIDreview);
			}
		}

		// Drawn after the chain, so these panels appear in place of the cleared ones.
		if (weaponSelection) {
			WeaponMenu();
		}
		if (clothSelection) {
			ClothMenu();
		}
	}

	/// <summary>
	/// Lets the player step through weapons by index, buy locked ones with cash, and mark an
	/// unlocked one as WeaponSelected. It works on NinjaSelectionMenu.weaponIndex, the static index
	/// shared with that component.
	/// </summary>
	void WeaponMenu() {

		GUI.Label (new Rect(Screen.width * 0.4f,Screen.height * 0.05f,Screen.width * 0.3f,Screen.height * 0.2f),"Weapon Selection",menuSkin.customStyles[25]);

		// The price shows only for a locked weapon. Index 0 is skipped because the first run
		// unlocks it.
		if (NinjaSelectionMenu.weaponIndex != 0 && PlayerPrefs.GetInt ("WeaponUnlocked" + NinjaSelectionMenu.weaponIndex.ToString()) == 0) {
			GUI.Label (new Rect(Screen.width * 0.275f,Screen.height * 0.82f,Screen.width * 0.3f,Screen.height * 0.2f),"Price: $"+WeaponPrice[NinjaSelectionMenu.weaponIndex].ToString(),menuSkin.customStyles[25]);	
		}

		// The upper bound comes from the weapons array on the object named ninjaSelection, looked
		// up on every pass. With 4 weapons, indices run 0 to 3 and the right arrow is hidden at 3.
		if (NinjaSelectionMenu.weaponIndex < GameObject.Find ("ninjaSelection").GetComponent<NinjaSelectionMenu> ().weapons.Length - 1) {
			if (GUI.Button (new Rect (Screen.width * 0.75f, Screen.height * 0.45f, Screen.width * 0.2f, Screen.height * 0.2f), string.Empty, menuSkin.customStyles [26])) {
				NinjaSelectionMenu.weaponIndex ++;
			}
		}

		if (NinjaSelectionMenu.weaponIndex != 0) {
			if (GUI.Button (new Rect (Screen.width * 0.05f, Screen.height * 0.45f, Screen.width * 0.2f, Screen.height * 0.2f), string.Empty, menuSkin.customStyles [27])) {
				NinjaSelectionMenu.weaponIndex --;
			}
		}

		// A purchase succeeds only when cash covers the price. For example, 1000 cash and a price
		// of 600 unlock the weapon and leave 400. With too little cash nothing changes.
		if (PlayerPrefs.GetInt ("WeaponUnlocked" + NinjaSelectionMenu.weaponIndex.ToString()) == 0) {
			if (GUI.Button (new Rect(Screen.width * 0.25f,Screen.height * 0.9f,Screen.width * 0.2f,Screen.height * 0.1f),string.Empty,menuSkin.customStyles[28])) {
				if (PlayerPrefs.GetInt("Cash") >= WeaponPrice[NinjaSelectionMenu.weaponIndex]) {
					PlayerPrefs.SetInt("WeaponUnlocked" + NinjaSelectionMenu.weaponIndex.ToString(),1);
					PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")-WeaponPrice[NinjaSelectionMenu.weaponIndex]);
				} else {

				}
			}
		}

		// The Select button appears only for an unlocked weapon that is not already selected. A
		// missing WeaponSelected key reads as 0.
		if (PlayerPrefs.GetInt ("WeaponUnlocked" + NinjaSelectionMenu.weaponIndex.ToString()) == 1) {
			if (NinjaSelectionMenu.weaponIndex != PlayerPrefs.GetInt("WeaponSelected")) {
				if (GUI.Button (new Rect(Screen.width * 0.5f,Screen.height * 0.7f,Screen.width * 0.2f,Screen.height * 0.1f),string.Empty,menuSkin.customStyles[29])) {
					PlayerPrefs.SetInt("WeaponSelected",NinjaSelectionMenu.weaponIndex);
				}
			}
		}

		// The locked overlay is drawn after the buttons, so it covers the preview area but not the
		// Buy button below it.
		if (PlayerPrefs.GetInt ("WeaponUnlocked" + NinjaSelectionMenu.weaponIndex.ToString()) == 0) {
			GUI.DrawTexture (new Rect (Screen.width * 0.35f, Screen.height * 0.25f, Screen.width * 0.3f, Screen.height * 0.5f), featureLocked);	
		}
		if (PlayerPrefs.GetInt("WeaponSelected") == NinjaSelectionMenu.weaponIndex) {
			GUI.Label (new Rect(Screen.width * 0.4f,Screen.height * 0.6f,Screen.width * 0.2f,Screen.height * 0.1f),"Selected",menuSkin.customStyles[25]);
		}

		// Leaving resets both static indices to the saved selections, so a browsed but unselected
		// item is not carried forward.
		if (GUI.Button (new Rect (Screen.width * 0.025f, Screen.height * 0.0f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty, menuSkin.customStyles [23])) {
			weaponSelection = false;
			isMenu = true;
			NinjaSelectionMenu.weaponIndex = PlayerPrefs.GetInt("WeaponSelected");
			NinjaSelectionMenu.clothIndex = PlayerPrefs.GetInt("ClothSelected");
		}
		// The forward button goes on to cloth selection, with the same index reset.
		if (GUI.Button (new Rect (Screen.width * 0.775f, Screen.height * 0.9f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty, menuSkin.customStyles [24])) {
			clothSelection = true;
			weaponSelection = false;
			NinjaSelectionMenu.weaponIndex = PlayerPrefs.GetInt("WeaponSelected");
			NinjaSelectionMenu.clothIndex = PlayerPrefs.GetInt("ClothSelected");
		}

	}

	/// <summary>
	/// Works the same way as WeaponMenu, using ClothUnlocked keys, ClothSelected, ClothPrice and
	/// the ninjaCloths array. Back returns to weapon selection, and forward opens the level grid.
	/// </summary>
	void ClothMenu() {

		GUI.Label (new Rect(Screen.width * 0.4f,Screen.height * 0.05f,Screen.width * 0.3f,Screen.height * 0.2f),"Cloth Selection",menuSkin.customStyles[25]);

		if (NinjaSelectionMenu.clothIndex != 0 && PlayerPrefs.GetInt ("ClothUnlocked" + NinjaSelectionMenu.clothIndex.ToString()) == 0) {
			GUI.Label (new Rect(Screen.width * 0.275f,Screen.height * 0.82f,Screen.width * 0.3f,Screen.height * 0.2f),"Price: $"+ClothPrice[NinjaSelectionMenu.clothIndex].ToString(),menuSkin.customStyles[25]);	
		}

		// With N cloths, clothIndex stops at N - 1 because the right arrow is hidden there.
		if (NinjaSelectionMenu.clothIndex < GameObject.Find ("ninjaSelection").GetComponent<NinjaSelectionMenu> ().ninjaCloths.Length - 1) {
			if (GUI.Button (new Rect (Screen.width * 0.75f, Screen.height * 0.45f, Screen.width * 0.2f, Screen.height * 0.2f), string.Empty, menuSkin.customStyles [26])) {
				NinjaSelectionMenu.clothIndex ++;
			}
		}

		if (NinjaSelectionMenu.clothIndex != 0) {
			if (GUI.Button (new Rect (Screen.width * 0.05f, Screen.height * 0.45f, Screen.width * 0.2f, Screen.height * 0.2f), string.Empty, menuSkin.customStyles [27])) {
				NinjaSelectionMenu.clothIndex --;
			}
		}

		// Buying deducts ClothPrice for the current index and sets its unlock flag, but only when
		// cash covers the price.
		if (PlayerPrefs.GetInt ("ClothUnlocked" + NinjaSelectionMenu.clothIndex.ToString()) == 0) {
			if (GUI.Button (new Rect(Screen.width * 0.25f,Screen.height * 0.9f,Screen.width * 0.2f,Screen.height * 0.1f),string.Empty,menuSkin.customStyles[28])) {
				if (PlayerPrefs.GetInt("Cash") >= ClothPrice[NinjaSelectionMenu.clothIndex]) {
					PlayerPrefs.SetInt("ClothUnlocked" + NinjaSelectionMenu.clothIndex.ToString(),1);
					PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")-ClothPrice[NinjaSelectionMenu.clothIndex]);
				} else {

				}	
			}
		}

		if (PlayerPrefs.GetInt ("ClothUnlocked" + NinjaSelectionMenu.clothIndex.ToString()) == 1) {
			if (NinjaSelectionMenu.clothIndex != PlayerPrefs.GetInt("ClothSelected")) {
				if (GUI.Button (new Rect(Screen.width * 0.5f,Screen.height * 0.7f,Screen.width * 0.2f,Screen.height * 0.1f),string.Empty,menuSkin.customStyles[29])) {
					PlayerPrefs.SetInt("ClothSelected",NinjaSelectionMenu.clothIndex);
				}
			}
		}

		if (PlayerPrefs.GetInt ("ClothUnlocked" + NinjaSelectionMenu.clothIndex.ToString()) == 0) {
			GUI.DrawTexture (new Rect (Screen.width * 0.35f, Screen.height * 0.25f, Screen.width * 0.3f, Screen.height * 0.5f), featureLocked);
		}
		if (PlayerPrefs.GetInt("ClothSelected") == NinjaSelectionMenu.clothIndex) {
			GUI.Label (new Rect(Screen.width * 0.4f,Screen.height * 0.6f,Screen.width * 0.2f,Screen.height * 0.1f),"Selected",menuSkin.customStyles[25]);
		}

		// Returns to weapon selection after restoring both indices from the saved selections.
		if (GUI.Button (new Rect (Screen.width * 0.025f, Screen.height * 0.0f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty, menuSkin.customStyles [23])) {
			weaponSelection = true;
			clothSelection = false;
			NinjaSelectionMenu.weaponIndex = PlayerPrefs.GetInt("WeaponSelected");
			NinjaSelectionMenu.clothIndex = PlayerPrefs.GetInt("ClothSelected");
		}
		// Opens the level grid. Clearing clothSelection lets the background draw again.
		if (GUI.Button (new Rect (Screen.width * 0.775f, Screen.height * 0.9f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty, menuSkin.customStyles [24])) {
			clothSelection = false;
			isLevels = true;
			NinjaSelectionMenu.weaponIndex = PlayerPrefs.GetInt("WeaponSelected");
			NinjaSelectionMenu.clothIndex = PlayerPrefs.GetInt("ClothSelected");
		}
	}

	/// <summary>
	/// Called by name through Invoke two seconds after a level button press, to hide the locked
	/// badge.
	/// </summary>
	void LockFalse () {
		lockstatus = false;
	}

	/// <summary>
	/// Shows the large handheld activity spinner while scene 2 loads.
	/// </summary>
	void Load () {
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
	}
}
