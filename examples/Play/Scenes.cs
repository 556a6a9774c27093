/*
 * Builds the game's three scenes in code. Register maps build indices 0, 1 and 2 to Splash, Menu
 * and Level, and Engine.LoadScene runs the chosen builder after destroying the previous scene's
 * objects. Each builder makes GameObjects through Obj, adds the game's scripts and fills their
 * public fields with blank assets from the small factories. Those assets are new on every call and
 * differ only by name. Level puts its templates under an inactive Prefabs object, and it sets
 * SoundManager's clips and AttackBehaviorSequence's per-level arrays by reflection over field
 * names.
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// The game's three scenes, built in code from plain named objects: only what the scripts look up
/// or are handed, with blank textures, clips and skins named after their purpose.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Only the builders are stored, and each runs when LoadScene is given its index. An index left
	/// out here makes LoadScene throw on the dictionary lookup.
	/// </summary>
	public static void Register()
	{
		Engine.Scenes[0] = Splash;
		Engine.Scenes[1] = Menu;
		Engine.Scenes[2] = Level;
	}

	/// <summary>
	/// With no parent the object is a root. Otherwise x, y and z are offsets in the parent's frame,
	/// because the local position is set after parenting: throwPoint sits 1 up and 0.75 along z
	/// from the player.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		var go = new GameObject(name);
		go.transform.parent = parent?.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	static Texture Tex(string name) { return new Texture { name = name }; }
	static AnimationClip Clip(string name) { return new AnimationClip { name = name }; }
	static AudioClip Sound(string name) { return new AudioClip { name = name }; }
	/// <summary>
	/// Makes objects named prefix0 to prefix(count-1), so ("cloth", 4) gives cloth0 to cloth3. Each
	/// call makes fresh instances, so every cloth array handed out is a different set of objects
	/// with the same names.
	/// </summary>
	static T[] Named<T>(string prefix, int count) where T : Object, new() { return Enumerable.Range(0, count).Select(i => new T { name = prefix + i }).ToArray(); }

	/// <summary>
	/// Custom styles keep the order of the names passed, so a style's index is its position in that
	/// list.
	/// </summary>
	static GUISkin Skin(string name, params string[] styles)
	{
		return new GUISkin { name = name, customStyles = styles.Select(s => new GUIStyle { name = s }).ToArray() };
	}

	/// <summary>
	/// Adds a sphere collider whose centre is raised centerY above the pivot. A caller that needs
	/// another centre, as the strike does, overwrites center afterwards.
	/// </summary>
	static Collider Sphere(GameObject go, float radius, float centerY)
	{
		Collider c = go.AddComponent<Collider>();
		c.radius = radius;
		c.center = new Vector3(0, centerY, 0);
		return c;
	}

	/// <summary>The menu skin; the splash uses its title style (25) too.</summary>
	static GUISkin MenuSkin()
	{
		// Positions count here: title is index 25 because 25 names come before it, and the unused
		// entry still holds index 4, so inserting or dropping a name shifts every later style.
		return Skin("menu", "play", "share", "settings", "moreApps", "unused", "level1", "level2", "level3", "level4", "level5",
			"back", "yes", "no", "musicOff", "musicOn", "soundOn", "soundOff", "level6", "level7", "level8", "level9", "level10",
			"rate", "return", "next", "title", "right", "left", "buy", "select");
	}

	public static void Splash()
	{
		splashScene splash = Obj("splashScene").AddComponent<splashScene>();
		splash.splashImage = Tex("splash");
		splash.menuSkin = MenuSkin();
	}

	public static void Menu()
	{
		MenuManager menu = Obj("MenuManager").AddComponent<MenuManager>();
		menu.menuSkin = MenuSkin();
		menu.leaderguiSkin = Skin("leader", "achievements", "leaderboard");
		menu.musicObject = Obj("Music");
		menu.musicObject.AddComponent<AudioSource>().clip = Sound("menuMusic");
		menu.background = Tex("menuBackground");
		menu.mainMenuTex = Tex("mainMenu");
		menu.levelsTex = Tex("levels");
		menu.settingsTex = Tex("settings");
		menu.exitTex = Tex("exitDialog");
		menu.lockedTex = Tex("levelLocked");
		menu.featureLocked = Tex("featureLocked");
		menu.moreAppLink = "https://example.com/more-apps";
		menu.bundleIDreview = "com.example.swordfight";
		// There are five weapon prices for the five weapon objects made below and four cloth
		// prices for the four cloth textures, and the first of each costs 0.
		menu.WeaponPrice = new[] { 0, 300, 800, 1500, 3000 };
		menu.ClothPrice = new[] { 0, 500, 1200, 2500 };

		GameObject selection = Obj("ninjaSelection");
		NinjaSelectionMenu preview = selection.AddComponent<NinjaSelectionMenu>();
		selection.AddComponent<Animation>();
		preview.weapons = Enumerable.Range(0, 5).Select(i => Obj("weapon" + i, selection)).ToArray();
		preview.ninjaAni = new[] { Clip("menuIdle"), Clip("menuStance"), Clip("menuSwing") };
		preview.ninjaCloths = Named<Texture>("cloth", 4);
		Obj("ninja").AddComponent<Renderer>();
	}

	public static void Level()
	{
		GameObject managerObject = Obj("GameManager");
		GameManager manager = managerObject.AddComponent<GameManager>();
		manager.gameSkin = Skin("game", "resume", "restart", "menu", "next", "hud", "pause");
		manager.gamePauseTex = Tex("pauseScreen");
		manager.gameOverTex = Tex("gameOverScreen");
		manager.gameClearTex = Tex("levelClearedScreen");
		manager.levelObj = Tex("objective");
		manager.enemyHealthBar = Tex("enemyHealthBar");
		manager.playerHealthBar = Tex("playerHealthBar");
		manager.energyBar = Tex("energyBar");
		manager.startCamera = Obj("startCamera");
		manager.startCamera.AddComponent<Camera>();
		manager.ninjaCamera = Obj("ninjaCamera");
		manager.ninjaCamera.AddComponent<Camera>();
		manager.Environment1 = Obj("Environment1");
		manager.Environment2 = Obj("Environment2");

		SoundManager sound = Obj("SoundManager").AddComponent<SoundManager>();
		sound.gameObject.AddComponent<AudioSource>();
		// Every public AudioClip field of SoundManager gets a blank clip named after the field, so
		// a clip field added there is filled with no change here.
		foreach (var field in typeof(SoundManager).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
			field.SetValue(sound, Sound(field.Name));

		// Prefabs lie under an inactive parent: they never run, and their clones do.
		GameObject prefabs = Obj("Prefabs");
		prefabs.SetActive(false);
		GameObject blood = Obj("blood", prefabs);
		blood.AddComponent<TimeKiller>().lifeTime = 1f;
		GameObject spark = Obj("spark", prefabs);
		spark.AddComponent<TimeKiller>().lifeTime = 0.3f;

		GameObject player = Obj("Player");
		player.tag = "Player";
		PlayerHealthDeath health = player.AddComponent<PlayerHealthDeath>();
		HeroAnim hero = player.AddComponent<HeroAnim>();
		player.AddComponent<Animation>();
		// The body sphere has radius 0.5 around a point 1 up, so it spans y 0.5 to 1.5 above the
		// player's pivot.
		Sphere(player, 0.5f, 1f);
		Obj("ninja", player).AddComponent<Renderer>();
		GameObject strike = Obj("punchKick", player);
		strike.tag = "punchKick";
		hero.strikeCollider = Sphere(strike, 0.9f, 1f);
		// This moves the strike sphere 0.4 forward after Sphere placed it, so with radius 0.9 it
		// reaches 1.3 along z from the player's pivot.
		hero.strikeCollider.center = new Vector3(0, 1, 0.4f);
		// The knife and arrow templates carry 0.2 spheres on their pivots, so a clone placed here
		// spans z 0.55 to 0.95. That keeps it clear of the body sphere, which ends at 0.5.
		hero.throwPoint = Obj("throwPoint", player, 0, 1, 0.75f).transform;
		hero.knife = Projectile("knife", prefabs);
		hero.arrow = Projectile("arrow", prefabs);
		hero.idleAni = Clip("heroIdle");
		hero.swordAni = Clip("heroSword");
		hero.punchAni = Clip("heroPunch");
		hero.strikeTime = 0.4f;
		Obj("playerHealthBar", player).AddComponent<playerHealthBar>();
		health.blood = blood;
		health.bloodPoint = Obj("bloodPoint", player, 0, 1.2f, 0.3f).transform;
		health.playerDamage = 230;
		health.ninjaCloths = Named<Texture>("cloth", 4);
		health.ragdoll = EndNinja("ragdoll", prefabs);
		health.celebrateNin = EndNinja("celebrateNinja", prefabs);
		heroGameEnd end = health.celebrateNin.AddComponent<heroGameEnd>();
		end.ninCelebration = Clip("heroCelebration");
		health.celebrateNin.AddComponent<Animation>();

		RewardVideoScript reward = Obj("RewardVideoScript").AddComponent<RewardVideoScript>();
		reward.rewardVideoDialog = Tex("rewardVideoDialog");
		reward.rewardSkin = Skin("reward", "yes", "no");
		reward.noVideoAvailable = Tex("noVideoAvailable");
		AdCallerScript ads = Obj("AdCallerObject").AddComponent<AdCallerScript>();
		ads.interstitialUnitId = "interstitial-unit";
		ads.rewardVideoUnitId = "reward-video-unit";
		// The ground: a sphere so large that its top is a plane at y 0.45 around the arena.
		Sphere(Obj("Terrain"), 1000f, -999.55f);

		AttackBehaviorSequence sequence = managerObject.AddComponent<AttackBehaviorSequence>();
		sequence.NinjaPlayer = player.transform;
		sequence.enemyAll = new GameObject[0];
		// Ten root points lie on the x axis at x 0 to 9, since i is passed as x. Level n's enemy
		// fan is built around PlayerSpawnPoint n, at x n-1.
		sequence.PlayerSpawnPoints = Enumerable.Range(0, 10).Select(i => Obj("PlayerSpawnPoint" + (i + 1), null, i).transform).ToArray();
		GameObject enemy = Enemy(prefabs, blood, spark);
		float[] angles = { 0, 15, -15, 30, -30 };
		for (int level = 1; level <= 10; level++)
		{
			// Five enemies on a fan in front of the player, 4 units apart, so they come in one after
			// another.
			Vector3 player0 = sequence.PlayerSpawnPoints[level - 1].position;
			// Enemy i lies 3 + 4i units out (3, 7, 11, 15 and 19). For i = 1, forward turned 15
			// degrees about y is about (0.26, 0, 0.97), so the point is about (1.81, 0, 6.76) from
			// player0.
			Transform[] points = Enumerable.Range(0, 5).Select(i =>
			{
				Vector3 direction = Quaternion.Euler(0, angles[i], 0) * Vector3.forward;
				Transform point = Obj("Level" + level + "EnemySpawn" + (i + 1)).transform;
				point.position = player0 + direction * (3 + 4 * i);
				// Each point faces back along its ray, toward player0.
				point.forward = -direction;
				return point;
			}).ToArray();
			// Field names are built from the level number, enemiesLevel1 to enemiesLevel10. A name
			// missing from AttackBehaviorSequence makes GetField return null and SetValue throw.
			// Each level gets five references to the one enemy template, and every enemy gets
			// activation value 25.
			typeof(AttackBehaviorSequence).GetField("enemiesLevel" + level).SetValue(sequence, Enumerable.Repeat(enemy, 5).ToArray());
			typeof(AttackBehaviorSequence).GetField("enemySpawnPointsLevel" + level).SetValue(sequence, points);
			typeof(AttackBehaviorSequence).GetField("enemiesActivationLevel" + level).SetValue(sequence, Enumerable.Repeat(25, 5).ToArray());
		}
	}

	static GameObject Projectile(string kind, GameObject prefabs)
	{
		GameObject go = Obj(kind, prefabs);
		go.tag = kind;
		go.AddComponent<arrowThrowDamage>();
		go.AddComponent<Rigidbody>();
		Sphere(go, 0.2f, 0f);
		return go;
	}

	/// <summary>The ragdoll or celebrating ninja that replaces the player: the selected sword in
	/// hand and the selected cloth.</summary>
	static GameObject EndNinja(string name, GameObject prefabs)
	{
		GameObject go = Obj(name, prefabs);
		ragdollCelebrationNinjaSwords props = go.AddComponent<ragdollCelebrationNinjaSwords>();
		props.swordsAtHand = Enumerable.Range(0, 5).Select(i => Obj("sword" + i, go)).ToArray();
		// All five swords start inactive, so none shows until a script switches one on.
		foreach (GameObject sword in props.swordsAtHand) sword.SetActive(false);
		props.ninjaCloths = Named<Texture>("cloth", 4);
		Obj("ninja", go).AddComponent<Renderer>();
		return go;
	}

	static GameObject Enemy(GameObject prefabs, GameObject blood, GameObject spark)
	{
		GameObject go = Obj("enemy", prefabs);
		go.tag = "Enemy";
		EnemyAttack attack = go.AddComponent<EnemyAttack>();
		EnemyDie die = go.AddComponent<EnemyDie>();
		go.AddComponent<Rigidbody>();
		go.AddComponent<Animation>();
		Sphere(go, 0.6f, 1f);
		attack.runPunch = Clip("enemyRun");
		attack.walkAni = Clip("enemyWalk");
		attack.attackAni = new[] { Clip("enemyAttack1"), Clip("enemyAttack2"), Clip("enemyAttack3") };
		attack.celebrateAni = Clip("enemyCelebrate");
		attack.startAni = Clip("enemyStart");
		attack.blockAni = Clip("enemyBlock");
		attack.combatReadyAni = Clip("enemyCombatReady");
		attack.unawareIdleAni = Clip("enemyGreeting");
		// With both centres 1 up, an enemy 0.9 from the player has a 0.6 body sphere that overlaps
		// the strike sphere reaching 1.3 ahead. The nearest spawn point, 3 units out, already lies
		// beyond runToAttackDistance 2.5.
		attack.attackDistance = 0.9f;
		attack.drawbackTime = 0.3f;
		attack.drawbackReturn = 1f;
		attack.RunSpeed = 4;
		attack.attackRand = 1.5f;
		// A multiple fight: the enemies wait combat-ready outside runToAttackDistance, and only the
		// one whose turn it is closes in to attackDistance.
		attack.runToAttackDistance = 2.5f;
		attack.multipleFight = true;
		attack.celebration = true;
		attack.blockAllowed = true;
		die.enemyHealth = 100;
		die.CashAward = 100;
		die.swordDamage = 25;
		die.bloodEffect = blood;
		die.sparkEffect = spark;
		die.knifeIn = Obj("knifeIn", go, 0, 1, 0);
		die.arrowIn = Obj("arrowIn", go, 0, 1, 0);
		die.knifeIn.SetActive(false);
		die.arrowIn.SetActive(false);
		Obj("healthBar", go).AddComponent<EnemyHealthBar>();

		// The dead body is its own template under Prefabs, not a child of the enemy, and the enemy
		// reaches it only through deadReplace.
		GameObject dead = Obj("deadEnemy", prefabs);
		deadKnifeArrowShow body = dead.AddComponent<deadKnifeArrowShow>();
		dead.AddComponent<Animation>();
		dead.AddComponent<Rigidbody>();
		Sphere(dead, 0.5f, 0.5f);
		body.death = Clip("enemyDeath");
		body.knifeInDead = Obj("knifeInDead", dead);
		body.arrowInDead = Obj("arrowInDead", dead);
		body.knifeInDead.SetActive(false);
		body.arrowInDead.SetActive(false);
		die.deadReplace = dead;
		return go;
	}
}
