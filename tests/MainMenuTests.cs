/*
 * Tests the main menu (index 0) through its ButtonTapBehaviour, whose fields expose the buttons,
 * the sound and music toggles, the exit pop-up, the ad manager and the audio source. The
 * constructor sets both prefs to 1 before loading. The first test then shows the scene rewrites
 * them to 0, which this menu treats as on. Toggling writes 1 with an off sprite and 0 with an on
 * sprite. Engine.Quit and Engine.URL record quit and URL-opening calls.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : SceneTest {
	ButtonTapBehaviour menu;

	public MainMenuTests()
	{
		// They start at 1 so that reading 0 afterwards proves the menu wrote them.
		PlayerPrefs.SetInt("sound", 1);
		PlayerPrefs.SetInt("music", 1);
		Load(0);
		menu = GameObject.Find("menu").GetComponent<ButtonTapBehaviour>();
	}

	void OpenSettings()
	{
		Scenes.Tap(menu.settingButton);
		// 1.5 s lets the toggles finish sliding out.
		Scenes.Wait(1.5f);
	}

	[Fact]
	public void StartWritesSoundAndMusicPrefsAsOn()
	{
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.Equal(0, PlayerPrefs.GetInt("music"));
	}

	[Fact]
	public void PlayLoadsLevelSelectionOneSecondLater()
	{
		Scenes.Tap(menu.playButton);
		Scenes.Wait(0.8f);
		// At 0.8 s the menu is still loaded. The level-selection scene loads before 1.1 s.
		Assert.Equal(0, Application.loadedLevel);
		Scenes.Wait(0.3f);
		Assert.Equal(1, Application.loadedLevel);
		// By then the ad manager has been initialised.
		Assert.True(menu.adsm.initialised);
	}

	[Fact]
	public void MoreGamesOpensTheDeveloperPageThenQuits()
	{
		Scenes.Tap(menu.moreButton);
		// More Games opens the URL and also quits.
		Assert.True(Engine.Quit);
		Assert.Contains("/store/apps/developer?id=", Engine.URL);
	}

	[Fact]
	public void RateUsOpensTheStorePage()
	{
		Scenes.Tap(menu.rateUsButton);
		// Rate Us opens a URL without quitting.
		Assert.False(Engine.Quit);
		Assert.Contains("/store/apps/details?id=", Engine.URL);
	}

	[Fact]
	public void SettingsSlidesTheTogglesOutThenBackAndHidesThem()
	{
		OpenSettings();
		Assert.True(menu.soundToggleButton.activeSelf && menu.musicToggleButton.activeSelf);
		// Fully open, the sound toggle rests at -2.5 and the music toggle at -1.
		Assert.Equal(-2.5f, menu.soundToggleButton.transform.position.y, 3);
		Assert.Equal(-1f, menu.musicToggleButton.transform.position.y, 3);
		Scenes.Tap(menu.settingButton);
		Scenes.Wait(1.3f);
		Assert.Equal(-4f, menu.soundToggleButton.transform.position.y, 3);
		Assert.Equal(-4f, menu.musicToggleButton.transform.position.y, 3);
		// At 1.3 s both are back at -4, but the music toggle is still active. Both are hidden by
		// 1.45 s.
		Assert.True(menu.musicToggleButton.activeSelf);
		Scenes.Wait(0.15f);
		Assert.False(menu.soundToggleButton.activeSelf || menu.musicToggleButton.activeSelf);
	}

	[Fact]
	public void SettingsTapWhileTheTogglesMoveIsIgnored()
	{
		Scenes.Tap(menu.settingButton);
		// This second tap lands while the toggles are still moving, so it is dropped and they end
		// fully out.
		Scenes.Tap(menu.settingButton);
		Scenes.Wait(2f);
		Assert.True(menu.musicToggleButton.activeSelf);
		Assert.Equal(-1f, menu.musicToggleButton.transform.position.y, 3);
	}

	[Fact]
	public void SoundToggleFlipsThePrefAndSprite()
	{
		OpenSettings();
		Scenes.Tap(menu.soundToggleButton);
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.Equal("soundoff", menu.soundToggleButton.GetComponent<SpriteRenderer>().sprite.name);
		Scenes.Tap(menu.soundToggleButton);
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.Equal("soundon", menu.soundToggleButton.GetComponent<SpriteRenderer>().sprite.name);
	}

	[Fact]
	public void MusicToggleFlipsThePrefAndSpriteAndPausesTheMusic()
	{
		OpenSettings();
		Scenes.Tap(menu.musicToggleButton);
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		Assert.Equal("musicoff", menu.musicToggleButton.GetComponent<SpriteRenderer>().sprite.name);
		// Turning music off stops the audio source. Turning it back on restarts it.
		Assert.False(menu.audio.isPlaying);
		Scenes.Tap(menu.musicToggleButton);
		Assert.Equal(0, PlayerPrefs.GetInt("music"));
		Assert.Equal("musicon", menu.musicToggleButton.GetComponent<SpriteRenderer>().sprite.name);
		Assert.True(menu.audio.isPlaying);
	}

	[Fact]
	public void ExitOpensThePopUpWhoseNoClosesItAndYesQuits()
	{
		// Yes does nothing before the pop-up is open.
		Scenes.Tap(menu.exitYesButton);
		Assert.False(Engine.Quit);
		Scenes.Tap(menu.exitButton);
		Assert.True(menu.exitPopUp.activeSelf && menu.bgScreen.activeSelf);
		// The open pop-up hides the play, more and rate buttons.
		Assert.False(menu.playButton.activeSelf || menu.moreButton.activeSelf || menu.rateUsButton.activeSelf);
		Scenes.Tap(menu.exitNoButton);
		Assert.False(menu.exitPopUp.activeSelf || menu.bgScreen.activeSelf);
		Assert.True(menu.playButton.activeSelf && menu.moreButton.activeSelf && menu.rateUsButton.activeSelf);
		Scenes.Tap(menu.exitButton);
		Scenes.Tap(menu.exitYesButton);
		Assert.True(Engine.Quit);
	}
}
