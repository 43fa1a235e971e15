using UnityEngine;
using Xunit;

public class MainMenuTests : SceneTest {
	[Fact]
	public void StartWritesSoundAndMusicPrefsAsOn()
	{
		PlayerPrefs.SetInt("sound", 1);
		PlayerPrefs.SetInt("music", 1);
		Load(0);
		Assert.Equal("mainmenu", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.Equal(0, PlayerPrefs.GetInt("music"));
	}
}
