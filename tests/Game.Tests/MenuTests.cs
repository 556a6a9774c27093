/*
 * Drives the splash scene, 0, and the main menu scene, 1, through the base helpers. Each test
 * loads a scene, presses keys or clicks buttons found by label or style in the last GUI pass, then
 * checks PlayerPrefs, the drawn controls and the captured log. The base constructor resets the
 * engine and PlayerPrefs, so a first load here behaves as a fresh install. The shop tests walk the
 * weapon, cloth and level pages in the order the next buttons lead, and later steps rely on prefs
 * written earlier in the same test.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void SplashBlinksThenAnyKeyLoadsTheMenu()
	{
		Load(0);
		Assert.True(Shows("Tap To Continue"));
		// The prompt is expected to blink on a half-second cycle, hidden after the first 0.5 s and
		// back after the second.
		Engine.Run(0.5f);
		Assert.False(Shows("Tap To Continue"));
		Engine.Run(0.5f);
		Assert.True(Shows("Tap To Continue"));
		// Any key, here A, should load scene 1, with the activity indicator call logged on the
		// way.
		Key(KeyCode.A);
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(Logged("Handheld.StartActivityIndicator"));
		Assert.True(Shows("play"));
	}
}

public class MenuStartTests : GameTest
{
	[Fact]
	public void FreshInstallGetsCashAndFirstItemsOnceAndSettingsApply()
	{
		// A fresh install seeds 1000 cash and unlocks weapon 0 and cloth 0.
		Load(1);
		Assert.Equal(1000, PlayerPrefs.GetInt("Cash"));
		Assert.Equal(1, PlayerPrefs.GetInt("WeaponUnlocked0"));
		Assert.Equal(1, PlayerPrefs.GetInt("ClothUnlocked0"));
		Assert.True(Logged("GoogleAnalytics.StartSession") && Logged("GoogleAnalytics.LogScreen: Main Menu"));
		Assert.True(Shows("Cash: 1000"));
		// Values written between loads must survive the reload, so the seeding runs only once.
		// Music and Sound set to 1 read as off: no Music object and a muted listener.
		PlayerPrefs.SetInt("Cash", 5);
		PlayerPrefs.SetInt("Music", 1);
		PlayerPrefs.SetInt("Sound", 1);
		Load(1);
		Assert.True(Shows("Cash: 5"));
		Assert.Null(GameObject.Find("Music"));
		Assert.Equal(0f, AudioListener.volume);
	}

	[Fact]
	public void MainMenuButtonsAndExitDialog()
	{
		Load(1);
		// Authentication fails in this engine, yet each Social button still opens its UI, so a
		// failed authenticate comes before each show call.
		Click("moreApps");
		Assert.True(Logged("Application.OpenURL: https://example.com/more-apps"));
		Click("share");
		Assert.Contains(log, l => l.StartsWith("Application.OpenURL: https://www.facebook.com/sharer") && l.EndsWith("id=com.example.swordfight"));
		Click("leaderboard");
		Click("achievements");
		Assert.Equal(new[] { "Social.Authenticate: failed", "Social.ShowLeaderboardUI", "Social.Authenticate: failed", "Social.ShowAchievementsUI" },
			log.FindAll(l => l.StartsWith("Social")));
		Click("play");
		Assert.True(Shows("Weapon Selection"));
		// Escape replaces the weapon page with the exit dialog, and no goes back to the main menu.
		Key(KeyCode.Escape);
		Assert.True(Shows("exitDialog"));
		Assert.False(Shows("Weapon Selection"));
		Click("no");
		Assert.True(Shows("play"));
		Key(KeyCode.Escape);
		// Rate opens the store page without closing the dialog, so yes can still be clicked
		// afterwards.
		Click("rate");
		Assert.True(Logged("Application.OpenURL: https://play.google.com/store/apps/details?id=com.example.swordfight"));
		Click("yes");
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void SettingsFlipMusicAndSound()
	{
		Load(1);
		Click("settings");
		// Each button stores the value in its name: musicOn stores 1 and removes the Music object,
		// and musicOff stores 0 and brings it back.
		Click("musicOn");
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		Assert.Null(GameObject.Find("Music"));
		Click("musicOff");
		Assert.Equal(0, PlayerPrefs.GetInt("Music"));
		Assert.NotNull(GameObject.Find("Music"));
		Click("soundOn");
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Click("soundOff");
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		Click("back");
		Assert.True(Shows("play"));
	}
}

public class ShopTests : GameTest
{
	[Fact]
	public void WeaponShopBrowsesBuysAndSelects()
	{
		Load(1);
		Click("play");
		// Only the preview object at the browsed index is active.
		GameObject[] weapons = GameObject.Find("ninjaSelection").GetComponent<NinjaSelectionMenu>().weapons;
		Assert.False(Shows("left"));
		Click("right");
		// Weapon 1 is locked and costs 300, so buying takes cash from 1000 to 700.
		Assert.True(Shows("Price: $300") && Shows("featureLocked"));
		Assert.True(weapons[1].activeSelf && !weapons[0].activeSelf);
		Click("buy");
		Assert.Equal(700, PlayerPrefs.GetInt("Cash"));
		Click("select");
		Assert.Equal(1, PlayerPrefs.GetInt("WeaponSelected"));
		Assert.True(Shows("Selected"));
		// Three more steps reach index 4, where no right button is drawn. The purchase there is
		// refused, leaving cash and the unlock flag unchanged.
		Click("right");
		Click("right");
		Click("right");
		Assert.False(Shows("right"));
		Click("buy");
		Assert.Equal(700, PlayerPrefs.GetInt("Cash"));
		Assert.Equal(0, PlayerPrefs.GetInt("WeaponUnlocked4"));
		// The static index keeps the selected weapon, 1, not the browsed index 4.
		Click("return");
		Assert.Equal(1, NinjaSelectionMenu.weaponIndex);
		Assert.True(Shows("play"));
	}

	[Fact]
	public void ClothShopDressesThePreviewAndLeadsToLevels()
	{
		Load(1);
		Click("play");
		Click("next");
		Assert.True(Shows("Cloth Selection"));
		Click("right");
		// Browsing to cloth 1 puts the cloth1 texture on the preview ninja. Buying it at 500 and
		// selecting it leaves 500 cash.
		Assert.Equal("cloth1", GameObject.Find("ninja").renderer.material.mainTexture.name);
		Assert.True(Shows("Price: $500"));
		Click("buy");
		Click("select");
		Assert.Equal(500, PlayerPrefs.GetInt("Cash"));
		Assert.Equal(1, PlayerPrefs.GetInt("ClothSelected"));
		// Browsing past the selection before returning does not change the stored cloth index.
		Click("right");
		Click("return");
		Assert.True(Shows("Weapon Selection"));
		Assert.Equal(1, NinjaSelectionMenu.clothIndex);
		Click("next");
		Click("next");
		Assert.True(Shows("level1"));
	}

	[Fact]
	public void LockedLevelShowsNoticeUntilLevelsDoneReachesIt()
	{
		Load(1);
		Click("play");
		Click("next");
		Click("next");
		// With LevelsDone unset, level 2 shows a locked notice that is gone within 2 s.
		Click("level2");
		Assert.True(Shows("levelLocked"));
		Engine.Run(2f);
		Assert.False(Shows("levelLocked"));
		Click("back");
		Assert.True(Shows("Cloth Selection"));
		Click("next");
		// LevelsDone of 2 unlocks level 2, which loads scene 2 and stores the level number under
		// LevelMangerValue.
		PlayerPrefs.SetInt("LevelsDone", 2);
		Click("level2");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(2, PlayerPrefs.GetInt("LevelMangerValue"));
	}

	[Fact]
	public void LevelOneAlwaysLoads()
	{
		Load(1);
		Click("play");
		Click("next");
		Click("next");
		// Level 1 loads even with LevelsDone unset.
		Click("level1");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("LevelMangerValue"));
	}
}
