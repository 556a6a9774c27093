using UnityEngine;

public class heroGameEnd : MonoBehaviour {

	public	AnimationClip 				ninCelebration;
	private bool						playAni;
	
	
	// Use this for initialization
	void Start () {
		playAni=true;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(GameManager.LevelCleared && playAni)
		{
			// Cleared first so the crossfade starts once, not every frame.
			playAni = false;
			animation.CrossFade(ninCelebration.name ,0.3f);
		}
		
	}
}
