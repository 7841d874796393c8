using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void SoundOffSilencesTheClickEffect()
	{
		AudioSource click = GameObject.Find("ForSound/BTSound").GetComponent<AudioSource>();
		Run("tap mainScene.SoundOffClick", "wait 1.1");
		Assert.Equal(0, PlayerPrefs.GetInt("gang_Sound"));
		Assert.False(click.isPlaying);
		Run("tap mainScene.settingCanvas_Open");
		Assert.False(click.isPlaying);
		Run("tap mainScene.SoundOnClick", "tap mainScene.settingCanvas_close");
		Assert.Equal(1, PlayerPrefs.GetInt("gang_Sound"));
		Assert.True(click.isPlaying);
	}
}
