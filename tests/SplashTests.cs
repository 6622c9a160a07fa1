using UnityEngine;
using Xunit;

public class SplashTests
{
	[Fact]
	public void SplashLoadsMenuAfterItsCountdown()
	{
		Game.Load("Splash");
		Game.Play(1.9f);
		Assert.Equal("Splash", Application.loadedLevelName);
		Game.Play(0.2f);
		Assert.Equal("Menu", Application.loadedLevelName);
	}
}
