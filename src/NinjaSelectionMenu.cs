/*
 * Shows the ninja on a selection screen with the saved weapon and cloth, crossfading each frame
 * toward an animation re-picked at random every second.
 */
using UnityEngine;

public class NinjaSelectionMenu : MonoBehaviour {

	public GameObject[] weapons;

	public AnimationClip[] ninjaAni;

	public Texture[] ninjaCloths;

	int aniIndex;

	public static int weaponIndex;

	public static int clothIndex;

	// Use this for initialization
	void Start () {

		// Missing keys read as 0, so the first weapon and cloth are the defaults.
		weaponIndex = PlayerPrefs.GetInt ("WeaponSelected");

		clothIndex = PlayerPrefs.GetInt ("ClothSelected");

		InvokeRepeating ("AniSwitching", 1f, 1f);
	
	}
	
	// Update is called once per frame
	void Update () {
		animation.CrossFade (ninjaAni [aniIndex].name, 0.5f);

		// Leaves only the weapon at weaponIndex active, calling SetActive only where a state
		// differs.
		for (int i=0; i<weapons.Length; i++) {
			if(i == weaponIndex && !weapons[i].activeInHierarchy){
				weapons[weaponIndex].SetActive(true);
			}
			else if(weapons[i].activeInHierarchy && i != weaponIndex){
				weapons[i].SetActive(false);
			}
		}

		GameObject.Find ("ninja").renderer.material.mainTexture = ninjaCloths [clothIndex];



	
	}

	private void AniSwitching(){
		aniIndex = Random.Range (0, ninjaAni.Length);
	}
}
