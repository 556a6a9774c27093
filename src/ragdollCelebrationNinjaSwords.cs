/*
 * Turns on the saved weapon and puts the saved cloth texture on the object named ninja.
 */
using UnityEngine;

public class ragdollCelebrationNinjaSwords : MonoBehaviour {
	
	public GameObject[]		swordsAtHand;
	public Texture[]		ninjaCloths;
	
	// Use this for initialization
	void Start () {
				
		
		swordsAtHand[PlayerPrefs.GetInt("WeaponSelected")].SetActive(true);
        GameObject.Find("ninja").renderer.material.mainTexture = ninjaCloths[PlayerPrefs.GetInt("ClothSelected")];
		
		// The string names the lowercase update method, not Unity's Update, so the texture is
		// applied a second time 0.001 s later.
		Invoke("update",.001f);
	}
	
	void update()
	{
		GameObject.Find("ninja").renderer.material.mainTexture = ninjaCloths[PlayerPrefs.GetInt("ClothSelected")];
	}
}
