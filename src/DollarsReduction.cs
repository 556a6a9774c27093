/*
 * Takes five dollars per hit against an object tagged "Collision", playing a crash sound and
 * showing a rising "-5$" label for two seconds.
 */
using UnityEngine;

public class DollarsReduction : MonoBehaviour {

    public GameObject CrashSound;
    float move;
    public GUISkin MenuSkin;
    bool collidebool;


    // Use this for initialization
    void Start () {

        move = 0.5f;
        collidebool = false;
        CrashSound.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {
		
	}


    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Collision")
        {
            // Each hit deducts and schedules its own reset, so an earlier reset can end a later
            // hit's effect early.
            Invoke("EnableCollideBool", 2);
            CrashSound.SetActive(true);
            PlayerPrefs.SetInt("Dollars", PlayerPrefs.GetInt("Dollars") - 5);
            collidebool = true;
        }
    }

    void OnGUI()
    {
        GUI.skin = MenuSkin;

        if (collidebool)
        {
            // OnGUI may run several times per frame, and each call eases move toward 0, raising
            // the label.
            move = Mathf.Lerp(move, 0, Time.fixedDeltaTime);
            GUI.Label(new Rect(Screen.width * 0.5f, Screen.height * move, 0, 0), "-5$", MenuSkin.customStyles[19]);
        }
    }
    
    void EnableCollideBool()
    {
        move = 0.5f;
        CrashSound.SetActive(false);
        collidebool = false;
    }
}
