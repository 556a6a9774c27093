using UnityEngine;

public class Coinmovement2 : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Moves diagonally in local space at 2 units per second on each axis, frame-rate
        // independent.
        transform.Translate((2) * Time.deltaTime, (2) * Time.deltaTime, (-2) * Time.deltaTime);

    }
}
