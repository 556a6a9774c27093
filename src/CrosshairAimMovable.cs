/*
 * Moves a crosshair by touch drag: Update keeps its position as screen fractions and OnGUI scales
 * them to pixels each frame.
 */
using UnityEngine;

public class CrosshairAimMovable : MonoBehaviour {

    public TouchScreenVal touchCrosshairAim;
    public Texture crosshair;

    private float x;
    private float y;

    public static bool moving = false;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        Vector3 f = touchCrosshairAim.OnDragDirection(false);

        if (moving)
        {
            // This Lerp adds drag/screen size times 3·deltaTime: a 100-pixel drag on a 1000-pixel
            // screen at deltaTime 0.02 adds 0.006.
            x = Mathf.Lerp(x, x+(f.x/Screen.width), 3 * Time.deltaTime);
            y = Mathf.Lerp(y, y+(f.y/Screen.height), 3 * Time.deltaTime);
        }
        

        if (x <= 0)
        {
            x = 0;
        }
        // The upper clamp of 0.9 leaves room for the texture, which is 0.1 of the screen width
        // wide.
        if (x >= 0.9f)
        {
            x = 0.9f;
        }
        if (y <= 0)
        {
            y = 0;
        }
        if (y >= 0.9f)
        {
            y = 0.9f;
        }

    }

    void OnGUI()
    {
        touchCrosshairAim.Draw();
        GUI.DrawTexture(new Rect(Screen.width * x, Screen.height * y, Screen.width * 0.1f, Screen.width * 0.1f), crosshair);
        GUI.Label(new Rect(Screen.width * 0.1f, Screen.height * 0.1f, Screen.width * 0.1f, Screen.width * 0.1f), "x:" + x.ToString() + " y:" + y.ToString());
    }

}
