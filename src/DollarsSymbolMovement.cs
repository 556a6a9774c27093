using UnityEngine;

public class DollarsSymbolMovement : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Rises and moves forward at one unit per second while spinning 100 degrees per second
        // about Y.
        transform.Translate(0, 1 * Time.deltaTime, 1 * Time.deltaTime);
        transform.Rotate(0, 100 * Time.deltaTime, 0);
    }
}
