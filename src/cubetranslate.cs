using UnityEngine;

/// <summary>
/// Unity still calls Update every frame even though its body is empty.
/// </summary>
public class cubetranslate : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
