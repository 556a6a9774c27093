/*
 * Scales its object to the screen's width and height in pixels at Start.
 */
using UnityEngine;

public class bg : MonoBehaviour {

	void Start () {
		gameObject.transform.localScale = new Vector3 (Screen.width, Screen.height, 1);
	}

	void Update () {

	}
}
