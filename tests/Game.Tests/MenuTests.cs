using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void SplashBlinksThenAnyKeyLoadsTheMenu()
	{
		Load(0);
		Assert.True(Shows("Tap To Continue"));
		Engine.Run(0.5f);
		Assert.False(Shows("Tap To Continue"));
		Engine.Run(0.5f);
		Assert.True(Shows("Tap To Continue"));
		Key(KeyCode.A);
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(Logged("Handheld.StartActivityIndicator"));
		Assert.True(Shows("play"));
	}
}
