using System.Reflection;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

/// <summary>The splash countdown and the cheating detector it starts.</summary>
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

	[Fact]
	public void TheGameQuitsWhenAnObscuredValueIsChangedBehindItsBack()
	{
		Game.Load("Splash");
		Game.Play(0.02f);
		Movement.score = 120;
		Assert.Equal(120, (int)Movement.score);
		Assert.False(Engine.quit);

		// What a memory editor does: the plain value in memory is changed.
		var score = typeof(Movement).GetField("score");
		object value = score.GetValue(null);
		typeof(ObscuredInt).GetField("copy", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(value, 99999);
		score.SetValue(null, value);
		Assert.Equal(120, (int)Movement.score);
		Assert.True(Engine.quit);
		Movement.score = 0;
	}
}
