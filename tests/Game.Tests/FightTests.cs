/*
 * Runs the game's scripts end to end on the stub engine. Every test class derives from GameTest
 * and calls its helpers such as Level, Key, Click, Shows and Logged. Tests advance game time with
 * Engine.Run or a single Engine.Frame, then assert on found objects, static game flags,
 * PlayerPrefs values, recorded GUI calls and log lines. Several tests read a value just before and
 * just after a short Run, so changing a duration can flip an assert. Static flags such as
 * GameManager.GameOver are set directly to jump the game into a state.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelStartTests : GameTest
{
	[Fact]
	public void EarlyLevelsOpenOnTheStartCameraUntilAKey()
	{
		Level(3);
		Assert.True(GameObject.Find("Environment1") != null && GameObject.Find("Environment2") == null);
		Assert.True(GameObject.Find("startCamera") != null && GameObject.Find("ninjaCamera") == null);
		Assert.True(Shows("objective"));
		Assert.Equal(5, PlayerPrefs.GetInt("KnifeCount"));
		Assert.Equal(5, PlayerPrefs.GetInt("ArrowCount"));
		Assert.True(Logged("GoogleAnalytics.LogScreen: Level 3"));
		Key(KeyCode.A);
		Assert.False(Shows("objective"));
		// The far clip plane tells the two camera setups apart: 150 for level 3 here, against 100
		// for level 7 below.
		Assert.Equal(150, GameObject.Find("ninjaCamera").camera.farClipPlane);
		Assert.Null(GameObject.Find("startCamera"));
		Assert.True(EnemyAttack.startWelcome);
		// startWelcome is still true right after the key and false two seconds later, so
		// EnemyAttack clears it within that span.
		Engine.Run(2f);
		Assert.False(EnemyAttack.startWelcome);
	}

	[Fact]
	public void LaterLevelsUseTheSecondEnvironmentAndFightCamera()
	{
		Level(7);
		Assert.True(GameObject.Find("Environment2") != null && GameObject.Find("Environment1") == null);
		Assert.Equal(100, GameObject.Find("ninjaCamera").camera.farClipPlane);
		Assert.Null(GameObject.Find("startCamera"));
	}
}

public class SpawnTests : GameTest
{
	[Fact]
	public void EnemiesSpawnAndTheTurnPassesToTheLowestLiving()
	{
		Level(2);
		var sequence = GameObject.Find("GameManager").GetComponent<AttackBehaviorSequence>();
		Assert.Equal(5, Enemies.Length);
		// Enemy 3 stands on the level-2 spawn point of the same index and the player on
		// PlayerSpawnPoints[1]; the positions are compared as their ToString text.
		Assert.Equal(sequence.enemySpawnPointsLevel2[3].position.ToString(), Enemies[3].transform.position.ToString());
		Assert.Equal(25, Enemies[3].GetComponent<EnemyAttack>().activationDistance);
		Assert.Equal(sequence.PlayerSpawnPoints[1].position.ToString(), Player.transform.position.ToString());
		Engine.Run(3f);
		Assert.True(Enemies[0].GetComponent<EnemyAttack>().myTurn);
		// Destroying enemies 0 and 1 leaves 2 as the lowest living index, so fightIndex becomes 2
		// and enemy 3 keeps waiting.
		Object.Destroy(Enemies[0]);
		Object.Destroy(Enemies[1]);
		Engine.Run(2f);
		Assert.Equal(2, AttackBehaviorSequence.fightIndex);
		Assert.True(Enemies[2].GetComponent<EnemyAttack>().myTurn);
		Assert.False(Enemies[3].GetComponent<EnemyAttack>().myTurn);
		foreach (GameObject enemy in Enemies) Object.Destroy(enemy);
		// Level clear comes with a delay: it is false 0.9 s after the last enemies go and true by
		// 1.1 s, so the flag is set somewhere in between.
		Engine.Run(0.9f);
		Assert.False(GameManager.LevelCleared);
		Engine.Run(0.2f);
		Assert.True(GameManager.LevelCleared);
	}
}

public class EnemyBehaviourTests : GameTest
{
	[Fact]
	public void EnemiesGreetThenRunInAndAttack()
	{
		Level(1);
		Animation first = Enemies[0].animation;
		// Before any key the enemy only greets. After the key it runs at 2.1 s and is attacking by
		// 2.7 s, standing within 0.9 of the player.
		Engine.Run(1f);
		Assert.Equal("enemyGreeting", first.current);
		Key(KeyCode.A);
		Engine.Run(2.1f);
		Assert.Equal("enemyRun", first.current);
		Engine.Run(0.6f);
		Assert.StartsWith("enemyAttack", first.current);
		Assert.True(Logged("AudioSource.PlayOneShot: ESwordSwing 0.9"));
		Assert.True(Vector3.Distance(Enemies[0].transform.position, Player.transform.position) <= 0.9f);
		// Punches are counted before and after three more seconds, so the assert holds only if the
		// enemy keeps attacking rather than striking once.
		int punches = log.Count(l => l == "AudioSource.PlayOneShot: enemyPunch 0.7");
		Engine.Run(3f);
		Assert.True(log.Count(l => l == "AudioSource.PlayOneShot: enemyPunch 0.7") > punches);
		// The second enemy, without the turn, stays combat-ready more than 2 units from the
		// player.
		Assert.Equal("enemyCombatReady", Enemies[1].animation.current);
		Assert.True(Vector3.Distance(Enemies[1].transform.position, Player.transform.position) > 2f);
	}

	[Fact]
	public void BlockedSwordStrikeDoesNoDamageAndTheNextDoes()
	{
		Level(1);
		Key(KeyCode.A);
		// 3.5 s after the key, enemy 0 has closed in, so the strike can land or be blocked.
		Engine.Run(3.5f);
		EnemyDie enemy = Enemies[0].GetComponent<EnemyDie>();
		Key(KeyCode.Space);
		Engine.Run(0.1f);
		Assert.Equal("enemyBlock", Enemies[0].animation.current);
		Assert.Equal(100, enemy.enemyHealth);
		Assert.NotNull(GameObject.Find("spark(Clone)"));
		// Half a second lets the first strike finish. Blocking is then switched off on every
		// enemy, so the second strike lands for 25, from 100 to 75.
		Engine.Run(0.5f);
		foreach (GameObject other in Enemies) other.GetComponent<EnemyAttack>().blockAllowed = false;
		Key(KeyCode.Space);
		Engine.Run(0.1f);
		Assert.Equal(75, enemy.enemyHealth);
	}

	[Fact]
	public void AfterGameOverEnemiesCelebrate()
	{
		Level(1);
		// GameOver is set directly rather than by killing the player, and 4.5 s later the enemy
		// plays enemyCelebrate.
		GameManager.GameOver = true;
		Engine.Run(4.5f);
		Assert.Equal("enemyCelebrate", Enemies[0].animation.current);
	}
}

public class HeroTests : GameTest
{
	[Fact]
	public void SpaceStrikesQSwitchesKAndLThrowWhileAnyAreLeft()
	{
		Level(1);
		Collider strike = GameObject.Find("punchKick").collider;
		// The strike flags and the enabled punchKick collider are checked straight after the key,
		// with no Run in between, and are off again 0.4 s later.
		Key(KeyCode.Space);
		Assert.True(HeroAnim.ninjaStrike && HeroAnim.blockStrike && strike.enabled);
		Assert.True(Logged("Animation: Player plays heroSword") && Logged("AudioSource.PlayOneShot: ninjaSwordSwing 0.9"));
		Engine.Run(0.4f);
		Assert.False(HeroAnim.ninjaStrike || strike.enabled);
		// After Q the strike is a punch: blockStrike stays false and heroPunch plays with its own
		// sound.
		Key(KeyCode.Q);
		Key(KeyCode.Space);
		Assert.False(HeroAnim.blockStrike);
		Assert.True(Logged("Animation: Player plays heroPunch") && Logged("AudioSource.PlayOneShot: ninjaPunchKick 0.9"));
		// K and L each spend one from their PlayerPrefs count, leaving 4, and spawn their clones
		// at once; the throw sounds are only found after 1.5 s.
		Key(KeyCode.K);
		Key(KeyCode.L);
		Assert.Equal(4, PlayerPrefs.GetInt("KnifeCount"));
		Assert.Equal(4, PlayerPrefs.GetInt("ArrowCount"));
		Assert.NotNull(GameObject.Find("knife(Clone)"));
		Assert.NotNull(GameObject.Find("arrow(Clone)"));
		Engine.Run(1.5f);
		Assert.True(Logged("AudioSource.PlayOneShot: ninjaKnifeThrow 0.7") && Logged("AudioSource.PlayOneShot: ninjaArrowThrow 0.7"));
		// With KnifeCount forced to 0, K must throw nothing: the count stays 0 and the log keeps
		// the single knife sound from the earlier throw.
		PlayerPrefs.SetInt("KnifeCount", 0);
		Key(KeyCode.K);
		Engine.Run(0.5f);
		Assert.Equal(0, PlayerPrefs.GetInt("KnifeCount"));
		Assert.Single(log, "AudioSource.PlayOneShot: ninjaKnifeThrow 0.7");
	}
}

public class EnemyDamageTests : GameTest
{
	[Fact]
	public void StrikesAndKnifeTakeHealthAndDeathPaysOut()
	{
		// These prefs are written before Level, so the level starts with weapon 2, 98 energy and
		// 1000 cash.
		PlayerPrefs.SetInt("WeaponSelected", 2);
		PlayerPrefs.SetInt("EnergyValue", 98);
		PlayerPrefs.SetInt("Cash", 1000);
		Level(1);
		GameObject enemy = Enemies[0];
		EnemyDie die = enemy.GetComponent<EnemyDie>();
		InReach(enemy);
		// KnifePowerKills is static and keeps its value between tests, so it is checked as a
		// difference from this reading.
		int kills = HeroAnim.KnifePowerKills;
		Key(KeyCode.Space);
		Engine.Run(0.5f);
		// The sword strike takes 100 to 61 (100 - 25 - 14), and the energy that started at 98
		// reads 0 with one bar.
		Assert.Equal(100 - 25 - 2 * 7, die.enemyHealth);
		Assert.Equal(0, PlayerPrefs.GetInt("EnergyValue"));
		Assert.Equal(1, PlayerPrefs.GetInt("EnergyBars"));
		Key(KeyCode.Q);
		Key(KeyCode.Space);
		Engine.Run(0.5f);
		// The punch takes a further 5, from 61 to 56.
		Assert.Equal(56, die.enemyHealth);
		Key(KeyCode.K);
		// 0.3 s after K the knife has killed the enemy: the destroyed object compares equal to
		// null, the body shows the knife, cash rises by 100 to 1100 and Kills becomes 1.
		Engine.Run(0.3f);
		Assert.True(enemy == null);
		Assert.True(GameObject.Find("deadEnemy(Clone)").GetComponent<deadKnifeArrowShow>().knifeInDead.activeSelf);
		Assert.Equal(1100, PlayerPrefs.GetInt("Cash"));
		Assert.Equal(1, PlayerPrefs.GetInt("Kills"));
		Assert.Equal(kills + 1, HeroAnim.KnifePowerKills);
		Assert.True(Logged("Handheld.Vibrate") && Logged("AudioSource.PlayOneShot: enemyDeath 1"));
	}
}

public class ProjectileTests : GameTest
{
	[Fact]
	public void ArrowFliesStraightAndKnifeHomesOnTheTurnEnemy()
	{
		Level(1);
		Key(KeyCode.L);
		Engine.Run(1f);
		Assert.True(Enemies[0] == null && Enemies[1] != null);
		Assert.True(GameObject.Find("deadEnemy(Clone)").GetComponent<deadKnifeArrowShow>().arrowInDead.activeSelf);
		// Setting fightIndex to 3 by hand makes enemy 3 the knife's target, and every other enemy
		// still alive must remain after 2 s.
		AttackBehaviorSequence.fightIndex = 3;
		Key(KeyCode.K);
		Engine.Run(2f);
		Assert.True(Enemies[3] == null && Enemies[1] != null && Enemies[2] != null && Enemies[4] != null);
	}

	[Fact]
	public void ProjectileStopsOnImpactButNotOnPunchKickAndASwordVanishes()
	{
		// No level here, only bare bodies on the z axis: the arrow at 0 with radius 0.2, punchKick
		// at 1 and the wall at 4, each with radius 0.5.
		GameObject arrow = Body("arrow", 0);
		arrow.AddComponent<arrowThrowDamage>();
		Body("punchKick", 1).tag = "punchKick";
		// FreezeAll includes every position bit, so Physics.Step never moves the wall whatever
		// velocity it gets.
		Body("wall", 4).GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
		Engine.Run(0.6f);
		Rigidbody body = arrow.rigidbody;
		// Contact starts once the centres are closer than the radii sum: past z 0.3 (1 - 0.5 -
		// 0.2) for punchKick and past z 3.3 (4 - 0.5 - 0.2) for the wall.
		Assert.True(body.velocity.z > 5.5f);
		Engine.Run(0.3f);
		// velocity.z reads the same at 0.9 s and 1.0 s, and by 1.4 s the arrow has been destroyed.
		float speed = body.velocity.z;
		Engine.Run(0.1f);
		Assert.Equal(speed, body.velocity.z);
		Engine.Run(0.4f);
		Assert.True(arrow == null);
		// The sword starts at z 1, on top of punchKick (distance 0 against a radii sum of 1), so
		// the two touch on the first physics step and the sword is gone within 0.1 s.
		GameObject sword = Body("sword", 1);
		sword.AddComponent<arrowThrowDamage>();
		Engine.Run(0.1f);
		Assert.True(sword == null);
	}

	static GameObject Body(string tag, float z)
	{
		var go = new GameObject(tag) { tag = tag };
		go.transform.position = new Vector3(0, 0, z);
		go.AddComponent<Rigidbody>();
		go.AddComponent<Collider>().radius = tag == "arrow" ? 0.2f : 0.5f;
		return go;
	}
}

public class PlayerHealthTests : GameTest
{
	[Fact]
	public void HitsCostLessWithBetterClothAndDeathBringsTheRagdoll()
	{
		// ClothSelected 2 gives the ninja the cloth2 texture and softens the hit, so 1000 - (230 -
		// 4) leaves 774.
		PlayerPrefs.SetInt("ClothSelected", 2);
		Level(1);
		GameObject player = Player;
		PlayerHealthDeath health = player.GetComponent<PlayerHealthDeath>();
		Assert.Equal("cloth2", GameObject.Find("ninja").renderer.material.mainTexture.name);
		InReach(Enemies[0]);
		Engine.Run(0.1f);
		Assert.Equal(1000 - (230 - 2 * 2), health.playerHealth);
		Assert.NotNull(GameObject.Find("blood(Clone)"));
		Engine.Run(1f);
		Assert.Null(GameObject.Find("blood(Clone)"));
		health.playerHealth = 0;
		// A single frame at zero health is enough for game over, the player's removal and the
		// ragdoll. 1.5 s later the level still does not count as cleared.
		Engine.Frame();
		Assert.True(GameManager.GameOver && player == null);
		Assert.NotNull(GameObject.Find("ragdoll(Clone)"));
		Engine.Run(1.5f);
		Assert.False(GameManager.LevelCleared);
	}
}

public class GameScreenTests : GameTest
{
	[Fact]
	public void HudPauseResumeAndMenu()
	{
		PlayerPrefs.SetInt("Cash", 300);
		Level(1);
		Key(KeyCode.A);
		Assert.True(Shows("Player Health") && Shows("Enemy Health") && Shows("Energy: 0") && Shows("0%") && Shows("Cash: 300"));
		// Pause needs one Frame before timeScale reads 0 and the pause screen's buttons show in
		// the GUI calls; resume and menu are checked without one.
		Click("pause");
		Engine.Frame();
		Assert.Equal(0, Time.timeScale);
		Assert.True(Shows("pauseScreen") && Shows("resume") && Shows("restart") && Shows("menu"));
		Assert.True(Logged("InterstitialAd.Show: interstitial-unit"));
		Click("resume");
		Assert.Equal(1, Time.timeScale);
		Key(KeyCode.Escape);
		Assert.True(GameManager.GamePaused);
		Click("menu");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void LevelClearedCountsOnceAndTheLastLevelHasNoNext()
	{
		// Level 10 is the last: 1.5 s of frames raise LevelsCleared only once, to 1, set
		// LevelsDone to 11 and draw no next button.
		Level(10);
		GameManager.LevelCleared = true;
		Engine.Run(1.5f);
		Assert.Equal(1, PlayerPrefs.GetInt("LevelsCleared"));
		Assert.Equal(11, PlayerPrefs.GetInt("LevelsDone"));
		Assert.True(Shows("levelClearedScreen") && Shows("restart") && Shows("menu") && !Shows("next"));
		Assert.True(Logged("InterstitialAd.Show: interstitial-unit"));
		// Prefs carry over this second Level call, since LevelsCleared goes on to 2. LevelsDone
		// drops from 11 to 5, so it is overwritten with the next level rather than kept at its
		// highest.
		Level(4);
		GameManager.LevelCleared = true;
		Engine.Frame();
		Click("next");
		Assert.Equal(5, PlayerPrefs.GetInt("LevelMangerValue"));
		Assert.Equal(5, PlayerPrefs.GetInt("LevelsDone"));
		Assert.Equal(2, PlayerPrefs.GetInt("LevelsCleared"));
		Assert.True(Logged("GoogleAnalytics.LogScreen: Level 5"));
	}

	[Fact]
	public void GameOverOffersRestartAndMenu()
	{
		Level(2);
		GameManager.GameOver = true;
		// 1.1 s after GameOver the game-over screen shows restart and menu. Restart reloads level
		// 2 and clears GameOver.
		Engine.Run(1.1f);
		Assert.True(Shows("gameOverScreen") && Shows("restart") && Shows("menu"));
		Assert.True(Logged("InterstitialAd.Show: interstitial-unit"));
		Click("restart");
		Assert.Equal(2, Application.loadedLevel);
		Assert.False(GameManager.GameOver);
	}
}

public class HealthBarTests : GameTest
{
	[Fact]
	public void BarsShowTheTurnEnemyAndThePlayerUnlessPaused()
	{
		Level(1);
		Enemies[0].GetComponent<EnemyDie>().enemyHealth = 50;
		Engine.Run(6f);
		// At 50 of 100 health the enemy bar is half of 1280 * 0.3, that is 192 pixels, and the
		// full player bar is 384; a paused frame draws neither.
		Assert.Equal(1280 * 0.3f * 0.5f, Engine.Gui.Single(c => c.texture == "enemyHealthBar").rect.width, 0);
		Assert.Equal(1280 * 0.3f, Engine.Gui.Single(c => c.texture == "playerHealthBar").rect.width, 0);
		GameManager.GamePaused = true;
		Engine.Frame();
		Assert.False(Shows("enemyHealthBar") || Shows("playerHealthBar"));
	}
}

public class RewardVideoTests : GameTest
{
	[Fact]
	public void LowHealthOffersOneRewardVideo()
	{
		Level(1);
		PlayerHealthDeath health = Player.GetComponent<PlayerHealthDeath>();
		// Health at 50 brings the dialog within one frame and stops time. Yes restores 1000,
		// leaves the game paused and shows the reward unit.
		health.playerHealth = 50;
		Engine.Frame();
		Assert.Equal(0, Time.timeScale);
		Assert.True(Shows("rewardVideoDialog"));
		Click("yes");
		Assert.Equal(1000, health.playerHealth);
		Assert.True(GameManager.GamePaused);
		Assert.True(Logged("InterstitialAd.Show: reward-video-unit"));
		Click("resume");
		// A second drop to 50 after resume shows no dialog and time keeps running, so the offer
		// comes once per level.
		health.playerHealth = 50;
		Engine.Frame();
		Assert.Equal(1, Time.timeScale);
		Assert.False(Shows("rewardVideoDialog"));
	}

	[Fact]
	public void WithoutAVideoTheNoticeShowsAndNoLetsTimeRun()
	{
		Level(1);
		// With the reward video already shown, yes leaves health at 50, keeps time running and
		// shows the noVideoAvailable notice for under half a second.
		GameObject.Find("AdCallerObject").GetComponent<AdCallerScript>().rewardVideo.Show();
		Player.GetComponent<PlayerHealthDeath>().playerHealth = 50;
		Engine.Frame();
		Click("yes");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(50, Player.GetComponent<PlayerHealthDeath>().playerHealth);
		Assert.True(Shows("noVideoAvailable"));
		Engine.Run(0.5f);
		Assert.False(Shows("noVideoAvailable"));
		// A fresh Level brings the offer back, and no lets time run without pausing.
		Level(1);
		Player.GetComponent<PlayerHealthDeath>().playerHealth = 50;
		Engine.Frame();
		Click("no");
		Assert.Equal(1, Time.timeScale);
		Assert.False(GameManager.GamePaused);
	}
}

public class AdTests : GameTest
{
	[Fact]
	public void TestButtonsRaiseFlagsThatShowAds()
	{
		// Built by hand without a level and with its own unit ids, so the log lines name inter and
		// video.
		var go = new GameObject("AdCallerObject");
		AdCallerScript ads = go.AddComponent<AdCallerScript>();
		ads.interstitialUnitId = "inter";
		ads.rewardVideoUnitId = "video";
		go.AddComponent<DisplayAdsScript>();
		Engine.Frame();
		// Each of the four test buttons shows the interstitial once, and none of them writes the
		// LevelClear pref.
		foreach (string button in new[] { "Load", "Pause", "Game Over", "Level Clear" }) Click(button);
		Assert.Equal(4, log.Count(l => l == "InterstitialAd.Show: inter"));
		Assert.Equal(0, PlayerPrefs.GetInt("LevelClear"));
		Click("Reward Video");
		// Exactly one log line ends in video, and it is the reward unit's Show.
		Assert.Equal(new[] { "InterstitialAd.Show: video" }, log.Where(l => l.EndsWith("video")));
		Assert.True(ads.isRewardVideo());
	}
}

public class SoundTests : GameTest
{
	static SoundManager Sound()
	{
		SoundManager sound = new GameObject("SoundManager").AddComponent<SoundManager>();
		sound.gameObject.AddComponent<AudioSource>();
		// Every public AudioClip field gets a clip named after the field, which is the name the
		// PlayOneShot log lines carry.
		foreach (var field in typeof(SoundManager).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
			field.SetValue(sound, new AudioClip { name = field.Name });
		return sound;
	}

	[Fact]
	public void FlagsPlayTheirClipsOnceWhileSoundIsOn()
	{
		Sound();
		// With Sound at 1 only the looping music plays. The raised flags stay pending and play
		// once Sound is 0: the punch in the next frame and the death within half a second, each
		// just once.
		PlayerPrefs.SetInt("Sound", 1);
		SoundManager.ninjaPunch = true;
		SoundManager.enemyDieB = true;
		Engine.Run(0.5f);
		Assert.Equal(new[] { "AudioSource.Play: GameMusicAlone (loop)" }, log);
		PlayerPrefs.SetInt("Sound", 0);
		Engine.Frame();
		Assert.Single(log, "AudioSource.PlayOneShot: ninjaPunchKick 0.9");
		Assert.False(Logged("AudioSource.PlayOneShot: enemyDeath 1"));
		Engine.Run(0.5f);
		Assert.Single(log, "AudioSource.PlayOneShot: ninjaPunchKick 0.9");
		Assert.Single(log, "AudioSource.PlayOneShot: enemyDeath 1");
	}

	[Fact]
	public void MetalClashSoundsAboutHalfTheTime()
	{
		Sound();
		// A hundred frames with the flag raised each time; the 30 to 70 range allows for the
		// random draw that decides each clash.
		for (int i = 0; i < 100; i++)
		{
			SoundManager.metalClash = true;
			Engine.Frame();
		}
		Assert.InRange(log.Count(l => l == "AudioSource.PlayOneShot: metalCollision 0.5"), 30, 70);
	}
}

public class EndPropTests : GameTest
{
	[Fact]
	public void ClearBringsTheCelebratingNinjaWithSelectedSwordAndCloth()
	{
		// Weapon 3 and cloth 1 are chosen before the level. 0.5 s after clear the player is gone,
		// and the celebrating ninja holds sword 3, not sword 0, and plays heroCelebration once.
		PlayerPrefs.SetInt("WeaponSelected", 3);
		PlayerPrefs.SetInt("ClothSelected", 1);
		Level(1);
		GameManager.LevelCleared = true;
		Engine.Run(0.5f);
		Assert.Null(Player);
		GameObject[] swords = GameObject.Find("celebrateNinja(Clone)").GetComponent<ragdollCelebrationNinjaSwords>().swordsAtHand;
		Assert.True(swords[3].activeSelf && !swords[0].activeSelf);
		Assert.Equal("cloth1", GameObject.Find("ninja").renderer.material.mainTexture.name);
		Assert.Single(log, "Animation: celebrateNinja(Clone) plays heroCelebration");
	}

	[Fact]
	public void DeadBodyPlaysDeathOnceAndIsPinnedByTheTerrain()
	{
		Level(1);
		// Zero health swaps in the dead body within 0.2 s. The body plays enemyDeath once and has
		// FreezeAll constraints, so it never moves.
		Enemies[0].GetComponent<EnemyDie>().enemyHealth = 0;
		Engine.Run(0.2f);
		GameObject body = GameObject.Find("deadEnemy(Clone)");
		Assert.Equal(WrapMode.Once, body.animation["enemyDeath"].wrapMode);
		Assert.Equal("enemyDeath", body.animation.current);
		Assert.Equal(RigidbodyConstraints.FreezeAll, body.rigidbody.constraints);
	}
}
