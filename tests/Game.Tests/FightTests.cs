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
		Assert.Equal(150, GameObject.Find("ninjaCamera").camera.farClipPlane);
		Assert.Null(GameObject.Find("startCamera"));
		Assert.True(EnemyAttack.startWelcome);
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
		Assert.Equal(sequence.enemySpawnPointsLevel2[3].position.ToString(), Enemies[3].transform.position.ToString());
		Assert.Equal(25, Enemies[3].GetComponent<EnemyAttack>().activationDistance);
		Assert.Equal(sequence.PlayerSpawnPoints[1].position.ToString(), Player.transform.position.ToString());
		Engine.Run(3f);
		Assert.True(Enemies[0].GetComponent<EnemyAttack>().myTurn);
		Object.Destroy(Enemies[0]);
		Object.Destroy(Enemies[1]);
		Engine.Run(2f);
		Assert.Equal(2, AttackBehaviorSequence.fightIndex);
		Assert.True(Enemies[2].GetComponent<EnemyAttack>().myTurn);
		Assert.False(Enemies[3].GetComponent<EnemyAttack>().myTurn);
		foreach (GameObject enemy in Enemies) Object.Destroy(enemy);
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
		Engine.Run(1f);
		Assert.Equal("enemyGreeting", first.current);
		Key(KeyCode.A);
		Engine.Run(2.1f);
		Assert.Equal("enemyRun", first.current);
		Engine.Run(0.6f);
		Assert.StartsWith("enemyAttack", first.current);
		Assert.True(Logged("AudioSource.PlayOneShot: ESwordSwing 0.9"));
		Assert.True(Vector3.Distance(Enemies[0].transform.position, Player.transform.position) <= 0.9f);
		int punches = log.Count(l => l == "AudioSource.PlayOneShot: enemyPunch 0.7");
		Engine.Run(3f);
		Assert.True(log.Count(l => l == "AudioSource.PlayOneShot: enemyPunch 0.7") > punches);
	}

	[Fact]
	public void BlockedSwordStrikeDoesNoDamageAndTheNextDoes()
	{
		Level(1);
		Key(KeyCode.A);
		Engine.Run(3f);
		EnemyDie enemy = Enemies[0].GetComponent<EnemyDie>();
		Key(KeyCode.Space);
		Engine.Run(0.1f);
		Assert.Equal("enemyBlock", Enemies[0].animation.current);
		Assert.Equal(100, enemy.enemyHealth);
		Assert.NotNull(GameObject.Find("spark(Clone)"));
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
		Key(KeyCode.Space);
		Assert.True(HeroAnim.ninjaStrike && HeroAnim.blockStrike && strike.enabled);
		Assert.True(Logged("Animation: Player plays heroSword") && Logged("AudioSource.PlayOneShot: ninjaSwordSwing 0.9"));
		Engine.Run(0.4f);
		Assert.False(HeroAnim.ninjaStrike || strike.enabled);
		Key(KeyCode.Q);
		Key(KeyCode.Space);
		Assert.False(HeroAnim.blockStrike);
		Assert.True(Logged("Animation: Player plays heroPunch") && Logged("AudioSource.PlayOneShot: ninjaPunchKick 0.9"));
		Key(KeyCode.K);
		Key(KeyCode.L);
		Assert.Equal(4, PlayerPrefs.GetInt("KnifeCount"));
		Assert.Equal(4, PlayerPrefs.GetInt("ArrowCount"));
		Assert.NotNull(GameObject.Find("knife(Clone)"));
		Assert.NotNull(GameObject.Find("arrow(Clone)"));
		Engine.Run(1.5f);
		Assert.True(Logged("AudioSource.PlayOneShot: ninjaKnifeThrow 0.7") && Logged("AudioSource.PlayOneShot: ninjaArrowThrow 0.7"));
		PlayerPrefs.SetInt("KnifeCount", 0);
		Key(KeyCode.K);
		Engine.Run(0.5f);
		Assert.Equal(0, PlayerPrefs.GetInt("KnifeCount"));
		Assert.Single(log, "AudioSource.PlayOneShot: ninjaKnifeThrow 0.7");
	}
}
