using UnityEngine;

public class takeScreenshot : MonoBehaviour {
	int i=0;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		
		if(Input.GetKey(KeyCode.F))
		{
			i=i+1;
			// Held F saves every frame; factor 4 quadruples the resolution.
			Application.CaptureScreenshot("Screenshot"+i+".png", 4);
		}
		
	}
}
