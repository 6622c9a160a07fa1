/*
 * Loads the Gameover scene over a stored high score of 500. It checks that only a higher score
 * replaces it and what PlayAgain and Home reset and load. It also checks that the level captions
 * follow the score and lives statics.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

/// <summary>Game over, and the score and lives captions.</summary>
public class GameoverTests
{
	static void GameOver(int score)
	{
		ObscuredPrefs.SetInt("highscore", 500);
		ObscuredPrefs.SetInt("level", 9);
		Movement.score = score;
		Game.Load("Gameover");
		// One frame lets the scene's scripts Start before the captions are read.
		Game.Play(0.02f);
	}

	[Fact]
	public void AHigherScoreIsSavedAndShownAndPlayAgainStartsOver()
	{
		GameOver(800);
		Assert.Equal("Highscore: 800", Game.Caption("HighscoreText"));
		Assert.Equal(800, ObscuredPrefs.GetInt("highscore"));
		// Lives is set to 0 first, so reading back 3 shows that PlayAgain reset it.
		Movement.lives = 0;
		GameObject.Find("Gameover").GetComponent<Gameover>().PlayAgain();
		Game.Play(0.02f);
		Assert.Equal("NextLevel", Application.loadedLevelName);
		Assert.Equal((0, 3, 1), ((int)Movement.score, (int)Movement.lives, ObscuredPrefs.GetInt("level")));
	}

	[Fact]
	public void ALowerScoreLeavesTheHighScoreAndHomeReturnsToTheMenu()
	{
		GameOver(300);
		Assert.Equal("Highscore: 500", Game.Caption("HighscoreText"));
		Assert.Equal(500, ObscuredPrefs.GetInt("highscore"));
		GameObject.Find("Gameover").GetComponent<Gameover>().Home();
		Game.Play(0.02f);
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(0, (int)Movement.score);
	}

	[Fact]
	public void TheCaptionsFollowScoreAndLives()
	{
		Game.Level();
		Movement.score = 40;
		Movement.lives = 2;
		Game.Play(0.02f);
		Assert.Equal(("Score: 40", "Lives: 2"), (Game.Caption("ScoreText"), Game.Caption("LivesText")));
		// A second change shows that the captions keep following the values after the scene has
		// begun.
		Movement.score = 90;
		Movement.lives = 5;
		Game.Play(0.02f);
		Assert.Equal(("Score: 90", "Lives: 5"), (Game.Caption("ScoreText"), Game.Caption("LivesText")));
	}
}
