/*
 * Splash screen that draws a full-screen image with a blinking "Tap To Continue" prompt and, on
 * any key, loads scene 1 and shows a small native activity indicator. BlinkTap flips both
 * visibility flags every half second, so the prompt blinks before the key press and "Loading"
 * blinks after it.
 */
using UnityEngine;

public class splashScene : MonoBehaviour {

	public Texture splashImage;
	public	GUISkin 		menuSkin;
	bool					showTap,isLoading,showLoad;
	
	// Use this for initialization
	void Start () {
		showTap = true;
		isLoading = false;
		showLoad = true;
		
		InvokeRepeating("BlinkTap",0.5f,0.5f);
	}
	
	void BlinkTap()
	{
		showTap = !showTap;
		showLoad = !showLoad;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI()
	{
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),splashImage);
		
		if(showTap && !isLoading)
			GUI.Label(new Rect(Screen.width * 0.4f, Screen.height * 0.1f, Screen.width * 0.2f,Screen.height * 0.1f), "Tap To Continue",menuSkin.customStyles[25]);
		if(isLoading && showLoad)
			GUI.Label(new Rect(Screen.width * 0.4f, Screen.height * 0.5f, Screen.width * 0.2f,Screen.height * 0.1f), "Loading",menuSkin.customStyles[25]);
		
		// Input.anyKey is polled on every OnGUI call, so LoadLevel and Load repeat for as long as
		// a key is held.
		if(Input.anyKey)
		{
			Application.LoadLevel(1);
			Load();
		}
	}
	
	void Load()
	{
		isLoading = true;
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Small);
    	Handheld.StartActivityIndicator();
	}
}
