/*
 * Draws five buttons, and each click stores 1 under that button's own PlayerPrefs integer key.
 */
using UnityEngine;

public class DisplayAdsScript : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnGUI()
    {
        // Sizes are screen fractions, so each button is 20% by 20% of the screen, placed in two
        // columns (x 0 and 50%) and three rows (y 0, 40%, 80%).
        if (GUI.Button(new Rect(0, 0, Screen.width * 0.2f, Screen.height * 0.2f), "Load"))
        {
            // Clicks only set the key to 1 and never clear it.
            PlayerPrefs.SetInt("Load", 1);
        }

        if (GUI.Button(new Rect(Screen.width * 0.5f, 0f, Screen.width * 0.2f, Screen.height * 0.2f), "Pause"))
        {
            PlayerPrefs.SetInt("Pause", 1);
        }

        if (GUI.Button(new Rect(0f, Screen.height * 0.4f, Screen.width * 0.2f, Screen.height * 0.2f), "Game Over"))
        {
            PlayerPrefs.SetInt("GameOver", 1);
        }

        if (GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.4f, Screen.width * 0.2f, Screen.height * 0.2f), "Level Clear"))
        {
            PlayerPrefs.SetInt("LevelClear", 1);
        }

        if (GUI.Button(new Rect(0f, Screen.height * 0.8f, Screen.width * 0.2f, Screen.height * 0.2f), "Reward Video"))
        {
            PlayerPrefs.SetInt("RewardVideo", 1);
        }
    }
}
