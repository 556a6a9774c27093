/*
 * Builds small scenes by hand from bare GameObjects and single components. It then advances the
 * engine by frames or seconds and checks positions, flags, drawn controls and log lines. Helpers
 * place points, players and fighters, and Tracker counts clones by adding itself to a static list
 * in Awake. Tracker.all and the crosshair's moving flag are static and outlive a test, so the
 * tests that read them clear or set them first.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MovementTests : GameTest
{
	/// <summary>
	/// Creates an empty object at the given spot, used as a waypoint, a look-at target or a fighter
	/// body.
	/// </summary>
	static Transform Point(float x, float y, float z)
	{
		var go = new GameObject("point");
		go.transform.position = new Vector3(x, y, z);
		return go.transform;
	}

	/// <summary>
	/// The Player tag lets scripts find it by tag, and the collider lets triggers and contacts see
	/// it.
	/// </summary>
	static GameObject PlayerAt(float x)
	{
		var player = new GameObject("Player") { tag = "Player" };
		player.transform.position = new Vector3(x, 0, 0);
		player.AddComponent<Collider>();
		return player;
	}

	[Fact]
	public void PatrolWalksBetweenWaypointsAndHandsOverNearThePlayer()
	{
		GameObject player = PlayerAt(50);
		var guard = new GameObject("guard");
		guard.AddComponent<Rigidbody>();
		guard.AddComponent<Animation>();
		EnemyAttack attack = guard.AddComponent<EnemyAttack>();
		// The attack script starts disabled. The patrol is expected to enable it and disable
		// itself once the player comes within attackStartDistance.
		attack.enabled = false;
		attack.unawareIdleAni = new AnimationClip { name = "idle" };
		PatrolingEnemy patrol = guard.AddComponent<PatrolingEnemy>();
		patrol.target = new[] { Point(0, 0, 10), Point(10, 0, 0) };
		patrol.moveSpeed = 2;
		patrol.rotationSpeed = 5;
		patrol.runningSpeedFactor = 1;
		patrol.attackStartDistance = 5;
		patrol.PatrolAnimation = new AnimationClip { name = "patrol" };
		// After one frame the guard heads for waypoint 1, and its rigidbody is held to its height
		// and kept upright.
		Engine.Frame();
		Assert.Equal(1, patrol.routeDecision);
		Assert.Equal(RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ, guard.rigidbody.constraints);
		while (Vector3.Distance(guard.transform.position, patrol.target[1].position) >= 2 && Time.time < 20) Engine.Frame();
		// The loop above walks the guard until it is within 2 units of waypoint 1, capped at 20 s.
		// This extra frame lets the route flip back to 0.
		Engine.Frame();
		Assert.Equal(0, patrol.routeDecision);
		Assert.Equal("patrol", guard.animation.current);
		// Putting the player on the guard, well inside the 5-unit start distance, should trigger
		// the handover within a second.
		player.transform.position = guard.transform.position;
		Engine.Run(1f);
		Assert.True(attack.enabled && !patrol.enabled);
	}

	/// <summary>
	/// Places one enemy on the z axis at each distance. Its EnemyAttack stays disabled, so only
	/// myTurn changes.
	/// </summary>
	static GameObject[] Fighters(params float[] distances)
	{
		return distances.Select(z =>
		{
			GameObject enemy = Point(0, 0, z).gameObject;
			enemy.AddComponent<EnemyAttack>().enabled = false;
			return enemy;
		}).ToArray();
	}

	/// <summary>
	/// Destroyed entries compare equal to null and read as false.
	/// </summary>
	static bool[] Turns(GameObject[] enemies)
	{
		return enemies.Select(e => e != null && e.GetComponent<EnemyAttack>().myTurn).ToArray();
	}

	[Fact]
	public void FightManagerGivesTheTurnToTheNearestLiving()
	{
		PlayerAt(0);
		GameObject[] enemies = Fighters(2, 4, 6);
		new GameObject("manager").AddComponent<MultipleFightManager>().allEnemies = enemies;
		// The first pick is expected after just over 3 s. With the player at the origin, enemy 0
		// at z=2 is nearest.
		Engine.Run(3.05f);
		Assert.Equal(new[] { true, false, false }, Turns(enemies));
		// Moving enemy 2 to z=1 makes it nearest, and within a second the turn passes to it alone.
		enemies[2].transform.position = new Vector3(0, 0, 1);
		Engine.Run(1f);
		Assert.Equal(new[] { false, false, true }, Turns(enemies));
		// Once enemy 2 is destroyed, the turn falls back to enemy 0, the nearest one left.
		Object.Destroy(enemies[2]);
		Engine.Run(1f);
		Assert.Equal(new[] { true, false, false }, Turns(enemies));
	}

	[Fact]
	public void SequencedPassesTheTurnPastADeadEnemy()
	{
		GameObject[] enemies = Fighters(2, 4, 6);
		new GameObject("sequence").AddComponent<MultipleSequenced>().enemyAll = enemies;
		// One frame gives the turn to the first entry. After it dies, the turn passes to the next
		// living entry and enemyIndex becomes 1.
		Engine.Frame();
		Assert.Equal(new[] { true, false, false }, Turns(enemies));
		Object.Destroy(enemies[0]);
		Engine.Run(3.05f);
		Assert.Equal(new[] { false, true, false }, Turns(enemies));
		Assert.Equal(1, MultipleSequenced.enemyIndex);
	}

	[Fact]
	public void CarLoopsStopsForThePlayerAndAtStopMarkers()
	{
		// The car loops over two waypoints at speed 10. The child sensor is a trigger 2 units
		// ahead, carrying stopVehicle.
		var car = new GameObject("car");
		TrafficSpline spline = car.AddComponent<TrafficSpline>();
		spline.wayPoints = new[] { Point(0, 0, 20), Point(0, 0, 0) };
		spline.speed = 10;
		var sensor = new GameObject("sensor");
		sensor.transform.parent = car.transform;
		sensor.transform.localPosition = new Vector3(0, 0, 2);
		sensor.AddComponent<Collider>().isTrigger = true;
		sensor.AddComponent<stopVehicle>();
		Engine.Run(2.5f);
		// After 2.5 s the car is expected between z=13 and 14.
		Assert.InRange(car.transform.position.z, 13, 14);
		GameObject player = PlayerAt(0);
		// A player at z=5 in the car's path stops it and sets stopDueToObsticle.
		player.transform.position = new Vector3(0, 0, 5);
		Engine.Run(2f);
		float stoppedAt = car.transform.position.z;
		Assert.True(spline.stopDueToObsticle);
		// With the player gone, the car still stands after 0.9 s and moves by 1.1 s, so the
		// restart waits about a second.
		player.transform.position = new Vector3(50, 0, 0);
		Engine.Run(0.9f);
		Assert.Equal(stoppedAt, car.transform.position.z);
		Engine.Run(0.2f);
		Assert.True(car.transform.position.z < stoppedAt);
		// A stop-tagged collider at z=8 halts the car and is disabled. The car moves again within
		// a second, and the collider is back on within the next 3 s.
		var stop = new GameObject("stop sign") { tag = "stop" };
		stop.AddComponent<Collider>();
		stop.transform.position = new Vector3(0, 0, 8);
		Engine.Run(3f);
		Assert.True(spline.stopDueToObsticle && !stop.collider.enabled);
		stoppedAt = car.transform.position.z;
		Engine.Run(1f);
		Assert.True(car.transform.position.z > stoppedAt);
		Engine.Run(3f);
		Assert.True(stop.collider.enabled);
	}

	[Fact]
	public void CameraLoopsSlowFacingTheTargetOrFastAlongThePath()
	{
		SplineCamera spline = new GameObject("camera").AddComponent<SplineCamera>();
		spline.wayPoints = new[] { Point(10, 0, 0), Point(0, 0, 0) };
		spline.LookAtThis = Point(0, 0, 10);
		spline.useLookAtThis = true;
		Engine.Run(1f);
		Transform camera = spline.transform;
		// With points at x=10 and x=0, the camera is expected near x=5 after 1 s. From (5,0,0) the
		// target at (0,0,10) lies along (-5,0,10), the same direction as (-1,0,2).
		Assert.InRange(camera.position.x, 4.8f, 5.2f);
		Assert.InRange(Vector3.Distance(camera.forward, new Vector3(-1, 0, 2).normalized), 0, 0.05f);
		// Without the look-at target the camera moves faster: 0.4 s more takes it from about 5 to
		// between 3 and 4.
		spline.useLookAtThis = false;
		Engine.Run(0.4f);
		Assert.InRange(camera.position.x, 3, 4);
	}
}

public class ObjectiveTests : GameTest
{
	/// <summary>
	/// A tagged object with a collider at x on the axis, used for contact tests.
	/// </summary>
	static GameObject Touching(string name, string tag, float x)
	{
		var go = new GameObject(name) { tag = tag };
		go.transform.position = new Vector3(x, 0, 0);
		go.AddComponent<Collider>();
		return go;
	}

	[Fact]
	public void BagClearsTheLevelOnlyWithBothGuardsGone()
	{
		// The bag is a trigger. While either guard exists, the player's touch does not clear the
		// level.
		GameObject bag = Touching("bag", "Untagged", 0);
		bag.collider.isTrigger = true;
		BagLevel1Condition condition = bag.AddComponent<BagLevel1Condition>();
		condition.enemy1 = new GameObject("guard1");
		condition.enemy2 = new GameObject("guard2");
		GameObject player = Touching("Player", "Player", 0.5f);
		Engine.Run(0.1f);
		Assert.False(GameManager.LevelCleared);
		Object.Destroy(condition.enemy1);
		Object.Destroy(condition.enemy2);
		// The player steps out and back in, so a fresh contact is seen after both guards are gone.
		player.transform.position = new Vector3(5, 0, 0);
		Engine.Run(0.1f);
		player.transform.position = Vector3.zero;
		Engine.Run(0.1f);
		Assert.True(GameManager.LevelCleared);
	}

	[Fact]
	public void GirlfriendClearsTheLevelWhenThePlayerTouchesHer()
	{
		GameObject girl = Touching("girlfriend", "Untagged", 0);
		girl.AddComponent<Rigidbody>();
		girl.AddComponent<GirlFriendLevel2Condition>();
		// An Enemy-tagged touch does not clear the level; only the Player-tagged one does.
		Touching("guard", "Enemy", 0.5f);
		Engine.Run(0.1f);
		Assert.False(GameManager.LevelCleared);
		Touching("Player", "Player", -0.5f);
		Engine.Run(0.1f);
		Assert.True(GameManager.LevelCleared);
	}
}

/// <summary>Tracks the clones of a prefab that carries it.</summary>
public class Tracker : MonoBehaviour
{
	/// <summary>
	/// Every instance, clones included, adds itself, so the list count equals the number made.
	/// </summary>
	public static List<Tracker> all = new List<Tracker>();
	void Awake() { all.Add(this); }
}

public class CoinTests : GameTest
{
	[Fact]
	public void AudienceFlagMakesATwoSecondBurstOfShortLivedCoins()
	{
		var prefabs = new GameObject("prefabs");
		prefabs.SetActive(false);
		var coin = new GameObject("coin");
		coin.transform.parent = prefabs.transform;
		coin.AddComponent<Tracker>();
		CoinMovement spawner = new GameObject("spawner").AddComponent<CoinMovement>();
		spawner.CoinsPrefab = coin;
		spawner.CoinsPosition = new GameObject("spot");
		// Cleared after setup, so only the spawner's clones are counted. The prefab sits under an
		// inactive parent.
		Tracker.all.Clear();
		Engine.Frame();
		// The audience flag starts a burst of 7 to 9 coins within 2.5 s. Three seconds later no
		// more have been made and every one is destroyed.
		PlayerPrefs.SetString("AudianceDropped1", "True");
		Engine.Run(2.5f);
		Assert.InRange(Tracker.all.Count, 7, 9);
		int burst = Tracker.all.Count;
		Engine.Run(3f);
		Assert.Equal(burst, Tracker.all.Count);
		Assert.All(Tracker.all, t => Assert.True(t == null));
	}

	[Fact]
	public void CoinsAndDollarSignsDriftAndSpin()
	{
		Transform coin = new GameObject("coin").AddComponent<Coinmovement1>().transform;
		Transform plain = new GameObject("coin2").AddComponent<Coinmovement2>().transform;
		Transform dollar = new GameObject("dollar").AddComponent<DollarsSymbolMovement>().transform;
		// After 1 s both coin kinds are expected at (2,2,-2), and the dollar about 1 unit up and
		// turned 100 degrees about y.
		Engine.Run(1f);
		Assert.InRange(Vector3.Distance(plain.position, new Vector3(2, 2, -2)), 0, 0.05f);
		Assert.InRange(Vector3.Distance(coin.position, new Vector3(2, 2, -2)), 0, 0.05f);
		Assert.InRange(dollar.position.y, 0.95f, 1.05f);
		Assert.InRange(Vector3.Distance(dollar.forward, Quaternion.Euler(0, 100, 0) * Vector3.forward), 0, 0.05f);
	}

	[Fact]
	public void CollisionCostsFiveDollarsWithALabelAndCrashSound()
	{
		var car = new GameObject("car");
		car.AddComponent<Rigidbody>();
		car.AddComponent<Collider>();
		DollarsReduction reduction = car.AddComponent<DollarsReduction>();
		reduction.CrashSound = new GameObject("crash");
		// The skin carries 20 custom styles named by index.
		reduction.MenuSkin = new GUISkin { customStyles = Enumerable.Range(0, 20).Select(i => new GUIStyle { name = "style" + i }).ToArray() };
		PlayerPrefs.SetInt("Dollars", 20);
		Engine.Frame();
		// The crash sound object is switched off on the first frame.
		Assert.False(reduction.CrashSound.activeSelf);
		new GameObject("wall") { tag = "Collision" }.AddComponent<Collider>();
		// A Collision-tagged contact takes 5 from Dollars, 20 to 15, shows a -5$ label and turns
		// the sound on. Both are gone within 2 s.
		Engine.Run(0.1f);
		Assert.Equal(15, PlayerPrefs.GetInt("Dollars"));
		Assert.True(Shows("-5$") && reduction.CrashSound.activeSelf);
		Engine.Run(2f);
		Assert.False(Shows("-5$") || reduction.CrashSound.activeSelf);
	}
}

public class ScreenTests : GameTest
{
	/// <summary>
	/// Presses at one point, then at another on the next frame, then adds a frame, so a drag
	/// between them is seen. y defaults to 360, so a horizontal drag stays on one row.
	/// </summary>
	static void Stroke(float fromX, float toX, float fromY = 360, float toY = 360)
	{
		Engine.Click(fromX, fromY);
		Engine.Frame();
		Engine.Click(toX, toY);
		Engine.Frame();
		Engine.Frame();
	}

	[Fact]
	public void DragMovesTheCrosshairWithinTheScreenWhileMoving()
	{
		CrosshairAimMovable aim = new GameObject("aim").AddComponent<CrosshairAimMovable>();
		// The touch area is the right half of the screen, given in screen fractions.
		aim.touchCrosshairAim = new TouchScreenVal { area = new Rect(0.5f, 0, 0.5f, 1), texture = new Texture { name = "touchArea" } };
		aim.crosshair = new Texture { name = "crosshair" };
		// With moving false, a drag across the area leaves the offset at 0,0. With moving true, a
		// drag in the left half, outside the area, does too.
		CrosshairAimMovable.moving = false;
		Stroke(640, 1279);
		Assert.True(Shows("x:0 y:0"));
		CrosshairAimMovable.moving = true;
		Stroke(0, 639, 0, 719);
		Assert.True(Shows("x:0 y:0"));
		Stroke(640, 1279);
		// One 639-pixel drag moves the drawn crosshair x to about 30 to 34.
		Assert.InRange(Engine.Gui.Single(c => c.texture == "crosshair").rect.x, 30, 34);
		// Forty drags along each axis are expected to clamp at 0.9, keeping the crosshair on
		// screen.
		for (int i = 0; i < 40; i++) Stroke(640, 1279);
		for (int i = 0; i < 40; i++) Stroke(1000, 1000, 0, 719);
		Assert.True(Shows("x:0.9 y:0.9"));
		// A reverse drag in y moves it back, to a drawn y between 600 and 630.
		Stroke(1000, 1000, 719, 0);
		Assert.InRange(Engine.Gui.Single(c => c.texture == "crosshair").rect.y, 600, 630);
		Assert.True(Shows("touchArea"));
	}

	/// <summary>Exposes the material that the effect renders through.</summary>
	class Twirl : TwirlEffect { public Material Material { get { return material; } } }

	[Fact]
	public void ImageEffectsRenderTheCameraImageThroughTheirMaterial()
	{
		var camera = new GameObject("camera");
		camera.AddComponent<Camera>();
		Twirl twirl = camera.AddComponent<Twirl>();
		twirl.shader = new Shader { name = "twirl" };
		camera.AddComponent<VortexEffect>().shader = new Shader { name = "vortex" };
		camera.AddComponent<SepiaToneEffect>().shader = new Shader { name = "sepia" };
		SepiaToneEffect unsupported = camera.AddComponent<SepiaToneEffect>();
		// Each effect with a shader blits the camera image through its own material, in the order
		// added. The fourth has no shader, disables itself and logs no blit.
		Engine.Frame();
		Assert.Equal(new[] { "Graphics.Blit: source -> destination through twirl", "Graphics.Blit: source -> destination through vortex",
			"Graphics.Blit: source -> destination through sepia" }, log);
		Assert.False(unsupported.enabled);
		Assert.Equal(50f, twirl.Material.values["_Angle"]);
		Assert.Equal(new Vector2(0.3f, 0.3f), twirl.Material.values["_Radius"]);
	}

	[Fact]
	public void RoadSurfacesGetTheirOwnMaterialByTheMarkersType()
	{
		Renderer[] surfaces = new[] { 0, 1, 1 }.Select(type =>
		{
			var marker = new GameObject("marker");
			marker.AddComponent<MarkerScript>().objectScript = marker.AddComponent<RoadObjectScript>();
			marker.GetComponent<RoadObjectScript>().materialType = type;
			marker.GetComponent<RoadObjectScript>().surfaceOpacity = 0.4f;
			var surface = new GameObject("surface");
			surface.transform.parent = marker.transform;
			surface.AddComponent<SurfaceScript>();
			return surface.AddComponent<Renderer>();
		}).ToArray();
		// materialType 0 gets surfaceMaterial and type 1 surfaceAlphaMaterial. Opacity 0.4 becomes
		// the alpha, and the two type-1 surfaces get separate material instances.
		Engine.Frame();
		Assert.Equal(new[] { "surfaceMaterial", "surfaceAlphaMaterial", "surfaceAlphaMaterial" }, surfaces.Select(s => s.sharedMaterial.name));
		Assert.Equal(0.4f, surfaces[0].sharedMaterial.color.a);
		Assert.NotSame(surfaces[1].sharedMaterial, surfaces[2].sharedMaterial);
	}

	[Fact]
	public void HoldingFTakesNumberedScreenshots()
	{
		new GameObject("camera").AddComponent<takeScreenshot>();
		// Each F press on its own frame yields one capture, numbered from 1 upward.
		Engine.Frame();
		for (int i = 0; i < 3; i++)
		{
			Engine.Press(KeyCode.F);
			Engine.Frame();
		}
		Engine.Frame();
		Assert.Equal(new[] { "Application.CaptureScreenshot: Screenshot1.png x4", "Application.CaptureScreenshot: Screenshot2.png x4",
			"Application.CaptureScreenshot: Screenshot3.png x4" }, log);
	}
}

public class HelperTests : GameTest
{
	[Fact]
	public void ColourPingPongsAndBackgroundFillsTheScreen()
	{
		changecolor colour = new GameObject("sign").AddComponent<changecolor>();
		colour.gameObject.AddComponent<Renderer>();
		colour.colorStart = new Color(0, 0, 0);
		colour.colorEnd = new Color(1, 1, 1);
		Transform background = new GameObject("bg").AddComponent<bg>().transform;
		// The colour is expected to ping-pong, red near 1 after 1 s and near 0 after 2 s. The
		// background scales to 1280 by 720.
		Engine.Run(1f);
		Assert.InRange(colour.rend.material.color.r, 0.96f, 1f);
		Engine.Run(1f);
		Assert.InRange(colour.rend.material.color.r, 0f, 0.02f);
		Assert.Equal(new Vector3(1280, 720, 1), background.localScale);
	}

	[Fact]
	public void TimeKillerGoesLifeTimeAfterEachEnabling()
	{
		var effect = new GameObject("effect");
		// The object starts inactive, so the first second does not count. The 0.5 s life starts on
		// enabling, leaving it alive at 0.45 s and gone by 0.55 s.
		effect.SetActive(false);
		effect.AddComponent<TimeKiller>().lifeTime = 0.5f;
		Engine.Run(1f);
		effect.SetActive(true);
		Engine.Run(0.45f);
		Assert.True(effect != null);
		Engine.Run(0.1f);
		Assert.True(effect == null);
	}

	[Fact]
	public void RoadToolScriptsSwitchOffAndRigidbodiesGo()
	{
		var road = new GameObject("road");
		road.AddComponent<Rigidbody>();
		road.AddComponent<GSDRigidBody>();
		MonoBehaviour[] parts = { road.AddComponent<GSDRoad>(), road.AddComponent<GSDTerrain>(), road.AddComponent<GSDSplineC>(),
			road.AddComponent<GSDSplineF>(), road.AddComponent<GSDSplineI>(), road.AddComponent<GSDSplineN>() };
		// After one frame the rigidbody is gone and every listed script is disabled.
		Engine.Frame();
		Assert.Null(road.rigidbody);
		Assert.All(parts, p => Assert.False(p.enabled));
		GSDSplineN node = road.GetComponent<GSDSplineN>();
		// True hides the node's transform in the hierarchy; false clears the node's own flags.
		node.ToggleHideFlags(true);
		Assert.Equal(HideFlags.HideInHierarchy, node.transform.hideFlags);
		node.ToggleHideFlags(false);
		Assert.Equal(HideFlags.None, node.hideFlags);
	}

	[Fact]
	public void ForCollisionLogsTheKindOfHit()
	{
		var target = new GameObject("target");
		target.AddComponent<Rigidbody>();
		target.AddComponent<Collider>();
		target.AddComponent<forCollision>();
		// With the strike and sword flags on, a punchKick-tagged hit logs "Sword " and a
		// knife-tagged hit logs "Knife".
		HeroAnim.ninjaStrike = true;
		HeroAnim.swordActive = true;
		foreach (string tag in new[] { "punchKick", "knife" })
			new GameObject(tag) { tag = tag }.AddComponent<Collider>();
		Engine.Run(0.1f);
		Assert.Equal(new[] { "Sword ", "Knife" }, log);
	}
}
