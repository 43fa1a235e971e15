/*
 * Drives the level-selection scene (index 1) after the SceneTest base has reset engine state and
 * registered the scenes. Each test loads the scene, finds the LevelSelectionBehaviour or a button
 * by object name, and checks the UnlockedLevel pref, which levels and locks are visible, or which
 * scene a tap loads and when.
 */
using UnityEngine;
using Xunit;

public class LevelSelectionTests : SceneTest {
	[Fact]
	public void FirstRunUnlocksLevelOne()
	{
		Load(1);
		LevelSelectionBehaviour select = GameObject.Find("levelselection").GetComponent<LevelSelectionBehaviour>();
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockedLevel"));
		// With only level one unlocked, its lock object is still active.
		Assert.True(select.levels[0].activeSelf && select.locks[0].activeSelf);
		Assert.False(select.levels[1].activeSelf);
	}

	[Fact]
	public void ThreeUnlockedLevelsShowWithoutTheirLocks()
	{
		PlayerPrefs.SetInt("UnlockedLevel", 3);
		Load(1);
		LevelSelectionBehaviour select = GameObject.Find("levelselection").GetComponent<LevelSelectionBehaviour>();
		Assert.Equal(3, StaticVariables.unlockedLevel);
		Assert.Equal(new[] { true, true, true, false, false, false }, System.Array.ConvertAll(select.levels, l => l.activeSelf));
		// There are five locks for six levels. With 3 unlocked, only locks 0 and 1 are hidden.
		Assert.Equal(new[] { false, false, true, true, true }, System.Array.ConvertAll(select.locks, l => l.activeSelf));
	}

	[Fact]
	public void ChoosingALevelLoadsItsSceneOneSecondLater()
	{
		StaticVariables.currentLevel = 0;
		Load(1);
		Scenes.Tap(GameObject.Find("level1"));
		Assert.Equal(1, StaticVariables.currentLevel);
		// At 0.8 s the selection scene is still loaded. By 1.1 s the scene named level1 has
		// replaced it.
		Scenes.Wait(0.8f);
		Assert.Equal(1, Application.loadedLevel);
		Scenes.Wait(0.3f);
		Assert.Equal("level1", Application.loadedLevelName);
	}

	[Fact]
	public void MainMenuButtonGoesBack()
	{
		Load(1);
		Scenes.Tap(GameObject.Find("mainmenu"));
		// One more frame is stepped after the tap before checking that index 0 is loaded.
		Engine.Frame(Scenes.Step);
		Assert.Equal(0, Application.loadedLevel);
	}
}
