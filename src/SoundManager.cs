/*
 * Plays game audio by polling static request flags set elsewhere; each Update plays the matching
 * clip through this object's AudioSource and clears the flag, so one request gives one sound.
 * Music starts once, when the Music pref reads 0, and effects play only while the Sound pref reads
 * 0. While Sound is not 0 the flags are not cleared, so pending requests fire once it returns to
 * 0. Arrow, knife and enemy-death sounds are delayed through Invoke.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

    public AudioClip GameMusicAlone,ninjaPunchKick,ninjaSwordSwing,ninjaSwordHit, ninjaArrowThrow,ninjaKnifeThrow,ninjaPistolFire,ninjaGunFire,ninjaPunchKickOnHit;

    public AudioClip ESwordSwing,metalCollision,enemyDeath,enemyPistolFire,enemyPunch;
    
    /// <summary>
    /// Set true at Start and cleared once the music loop begins, so the loop is started at most
    /// once.
    /// </summary>
    public static bool musicAlone;

	public static bool ninjaPunch,ninjaSwing,ESwing,metalClash,ninjaHitSword,ninjaArrow,ninjaKnife,ninjaPistol,ninjaGun,ninjaPunchHit,ninjaKnifeHit,ninjaArrowHit,ninjaBulletHit;

	public static bool enemyDieB, enemyPistolB,enemyPunchB;

	void Start () {

		musicAlone = true;
        
	}

	void Update () {

        if (PlayerPrefs.GetInt("Music") == 0 && musicAlone)
        {
            audio.clip = GameMusicAlone;
            audio.loop = true;
            audio.Play();
            musicAlone = false;
        }


		if (PlayerPrefs.GetInt ("Sound") == 0) {

			if(ninjaPunch)
		 	{
		 		audio.PlayOneShot(ninjaPunchKick,.9f);
		 		ninjaPunch=false;
		 	}
		 	if(ninjaSwing)
		 	{
		 		audio.PlayOneShot(ninjaSwordSwing,.9f);
		 		ninjaSwing=false;
		 	}
		 	if(ESwing)
		 	{
		 		audio.PlayOneShot(ESwordSwing,.9f);
		 		ESwing=false;
		 	}
		 	if(metalClash)
		 	{
		 		// Range(0, 10) returns 0 to 9 and only 0 to 4 pass, so about half of the clashes
		 		// make a sound.
		 		if(Random.Range(0, 10) < 5)
						audio.PlayOneShot(metalCollision,.5f);
		 		metalClash=false;
		 	}
            // All four hit kinds share one clip and are cleared together, so several hits in one
            // frame give one sound.
            if (ninjaHitSword || ninjaKnifeHit || ninjaArrowHit || ninjaBulletHit)
		 	{
		 		audio.PlayOneShot(ninjaSwordHit);
		 		ninjaHitSword=false;
                ninjaKnifeHit = false;
                ninjaArrowHit = false;
                ninjaBulletHit = false;
		 	}
		 	if(ninjaArrow)
		 	{
		 		// The arrow sound plays 1.3 seconds after the request, the knife sound 0.4 seconds
		 		// after.
		 		Invoke("ArrowThrow",1.3f);
		 		ninjaArrow=false;
		 	}
		 	if(ninjaKnife)
		 	{
		 		Invoke("KnifeThrow",.4f);
		 		ninjaKnife=false;
		 	}
		 	if(ninjaPistol)
		 	{
		 		audio.PlayOneShot(ninjaPistolFire,.3f);
		 		ninjaPistol=false;
		 	}
		 	if(ninjaGun)
		 	{
		 		audio.PlayOneShot(ninjaGunFire);
		 		ninjaGun=false;
		 	}
		 	if(ninjaPunchHit)
		 	{
		 		audio.PlayOneShot(ninjaPunchKickOnHit);
		 		ninjaPunchHit=false;
		 	}
		 	if(enemyDieB)
		 	{
		 		Invoke("EnemyDie",.2f);
				enemyDieB=false;
			}
			if(enemyPistolB)
			{
				audio.PlayOneShot(enemyPistolFire,.5f);
				enemyPistolB=false;
			}
			if(enemyPunchB)
			{
				audio.PlayOneShot(enemyPunch,.7f);
				enemyPunchB=false;
			}
		}
	}

	void ArrowThrow()
	{
		audio.PlayOneShot(ninjaArrowThrow,.7f);
	}
	void KnifeThrow()
	{
		audio.PlayOneShot(ninjaKnifeThrow,.7f);
	}
	void EnemyDie()
	{
		audio.PlayOneShot(enemyDeath);
	}
}
