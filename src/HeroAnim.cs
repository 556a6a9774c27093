using UnityEngine;

/// <summary>
/// The player's fighting: Space strikes with the sword or bare hands, Q switches between them, K
/// throws a knife and L shoots an arrow while any are left.
/// </summary>
public class HeroAnim : MonoBehaviour {

	public static bool ninjaStrike;
	public static bool swordActive;
	public static bool blockStrike;
	public static int KnifePowerKills;

	public Collider strikeCollider;
	public Transform throwPoint;
	public GameObject knife;
	public GameObject arrow;
	public AnimationClip idleAni;
	public AnimationClip swordAni;
	public AnimationClip punchAni;
	public float strikeTime;

	void Start () {
		ninjaStrike = false;
		swordActive = true;
		blockStrike = false;
		strikeCollider.enabled = false;
	}

	void Update () {
		if (GameManager.GamePaused || GameManager.GameOver || GameManager.LevelCleared) return;

		if (Input.GetKeyDown(KeyCode.Space) && !ninjaStrike) {
			// The strike collider is on until StrikeEnd, so each strike touches an enemy once.
			ninjaStrike = true;
			blockStrike = swordActive;
			strikeCollider.enabled = true;
			if (swordActive) {
				animation.CrossFade(swordAni.name, 0.1f);
				SoundManager.ninjaSwing = true;
			} else {
				animation.CrossFade(punchAni.name, 0.1f);
				SoundManager.ninjaPunch = true;
			}
			Invoke("StrikeEnd", strikeTime);
		}

		if (Input.GetKeyDown(KeyCode.Q)) swordActive = !swordActive;

		if (Input.GetKeyDown(KeyCode.K) && PlayerPrefs.GetInt("KnifeCount") > 0) {
			PlayerPrefs.SetInt("KnifeCount", PlayerPrefs.GetInt("KnifeCount") - 1);
			Instantiate(knife, throwPoint.position, throwPoint.rotation);
			SoundManager.ninjaKnife = true;
		}

		if (Input.GetKeyDown(KeyCode.L) && PlayerPrefs.GetInt("ArrowCount") > 0) {
			PlayerPrefs.SetInt("ArrowCount", PlayerPrefs.GetInt("ArrowCount") - 1);
			Instantiate(arrow, throwPoint.position, throwPoint.rotation);
			SoundManager.ninjaArrow = true;
		}
	}

	void StrikeEnd () {
		ninjaStrike = false;
		blockStrike = false;
		strikeCollider.enabled = false;
		animation.CrossFade(idleAni.name, 0.1f);
	}
}
