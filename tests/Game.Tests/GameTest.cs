using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty engine, fresh PlayerPrefs, no game over, clear or pause,
/// and a captured log, with the start's scene builders registered.</summary>
public abstract class GameTest
{
	protected readonly List<string> log = new List<string>();

	protected GameTest()
	{
		Engine.Reset();
		Engine.Log = log.Add;
		Scenes.Register();
		UnityEngine.Random.seed = 7;
		GameManager.GameOver = GameManager.LevelCleared = GameManager.GamePaused = false;
	}

	protected static void Load(int scene)
	{
		Engine.LoadScene(scene);
		Engine.Frame();
	}

	protected static void Key(KeyCode key)
	{
		Engine.Press(key);
		Engine.Run(2 / 60f);
	}

	protected static void Click(string button)
	{
		Rect rect = Engine.Gui.Last(c => c.kind == "Button" && (c.text == button || c.style == button)).rect;
		Engine.Click(rect.center.x, rect.center.y);
		Engine.Run(2 / 60f);
	}

	protected static bool Shows(string name)
	{
		return Engine.Gui.Any(c => c.text == name || c.style == name || c.texture == name);
	}

	protected bool Logged(string line) { return log.Contains(line); }

	protected static void Level(int level)
	{
		PlayerPrefs.SetInt("LevelMangerValue", level);
		Load(2);
	}

	protected static GameObject[] Enemies { get { return GameObject.Find("GameManager").GetComponent<AttackBehaviorSequence>().enemyAll; } }
	protected static GameObject Player { get { return GameObject.FindGameObjectWithTag("Player"); } }

	/// <summary>Puts the enemy in the player's strike reach, in front of the player.</summary>
	protected static void InReach(GameObject enemy)
	{
		enemy.transform.position = Player.transform.position + Player.transform.forward * 0.9f;
	}
}
