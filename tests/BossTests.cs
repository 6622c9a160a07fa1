/*
 * Drives the Boss scene through Game, moving the boss between trigger zones by hand with
 * Program.Touch instead of waiting for it to fly there. It checks the boss's speed, the
 * forcefield, the minions' circling, and the score, lives and level saved when the boss falls.
 * Speed reads the boss's z velocity, which is negative toward the player's side.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

/// <summary>The boss level.</summary>
public class BossTests
{
	static GameObject Boss() => GameObject.Find("BossShip");

	static float Speed() => Boss().GetComponent<Rigidbody>().velocity.z;

	static void BeatMinions()
	{
		// Find runs again for each hit, so the hits go to whichever minion is still active.
		for (int hit = 0; hit < 10; hit++)
			Game.Hit(GameObject.Find("MinionShip"));
	}

	/// <summary>Touches StortMan and waits the 3 s to the first charge.</summary>
	static void Charge()
	{
		Program.Touch(Boss(), GameObject.Find("StortMan"));
		Game.Play(3.1f);
	}

	[Fact]
	public void TheBossFallsAfterItsMinionsAndTenHits()
	{
		Movement.score = 0;
		Movement.lives = 3;
		ObscuredPrefs.SetInt("level", 12);
		Game.Load("Boss");
		var forcefield = GameObject.Find("Forcefield");
		var minion = GameObject.Find("MinionShip");
		Game.Play(2.1f);
		Assert.InRange(Boss().transform.position.z, 3.8f, 4);
		Assert.Equal(0, Speed());
		// Circled (0,0,4) from (-2,0,4) by 2 degrees a frame.
		var fromCentre = minion.transform.position - new Vector3(0, 0, 4);
		// The minion keeps a radius of 2 about (0,0,4) in the x-y plane; some 105 frames at 2
		// degrees make about 210 degrees, so x ≈ -2·cos 210° ≈ 1.7.
		Assert.Equal(4, fromCentre.x * fromCentre.x + fromCentre.y * fromCentre.y, 3);
		Assert.Equal(0, fromCentre.z, 3);
		Assert.True(fromCentre.x > 1);

		BeatMinions();
		Assert.Equal(1000, (int)Movement.score);
		Assert.False(forcefield.activeSelf);
		Charge();
		Assert.Null(GameObject.Find("BossText"));
		Assert.Equal(-40, Speed());
		Program.Touch(Boss(), GameObject.Find("BehindCamera"));
		Game.Play(0.02f);
		// One frame after BehindCamera, the boss heads back at +16.
		Assert.Equal(16, Speed());
		GameObject.Find("Player").transform.position = new Vector3(3, 1, -4);
		Program.Touch(Boss(), GameObject.Find("GetReady"));
		Assert.Equal((3, 1), (Boss().transform.position.x, Boss().transform.position.y));

		// Each hit raises the forcefield, which is down again 2.1 s later; the fifth hit brings
		// the charge to -60, and the tenth removes the boss.
		for (int hit = 1; hit <= 10; hit++)
		{
			Game.Hit(Boss());
			Assert.True(forcefield.activeSelf);
			Game.Play(2.1f);
			if (hit < 10)
				Assert.False(forcefield.activeSelf);
			if (hit == 5)
				Assert.Equal(-60, Speed());
		}
		Assert.Null(Boss());
		Assert.Equal(3000, ObscuredPrefs.GetInt("score"));
		Assert.Equal(4, ObscuredPrefs.GetInt("lives"));
		Assert.Equal(13, ObscuredPrefs.GetInt("level"));
		Assert.Equal("NextLevel", Application.loadedLevelName);
		// The next boss charges at full speed again.
		Game.Load("Boss");
		Game.Play(0.02f);
		Charge();
		Assert.Equal(-40, Speed());
	}

	/// <summary>Five hits 2.1 s apart; the boss is half dead if they all count.</summary>
	static bool FiveHitsHalveTheBoss()
	{
		// Game.Play sits in the loop's step, so 2.1 s pass after each hit, long enough for the
		// last hit's forcefield to drop.
		for (int hit = 0; hit < 5; hit++, Game.Play(2.1f))
			Game.Hit(Boss());
		return BossMovement.halfDead;
	}

	[Fact]
	public void TheBossIsUnhurtBeforeItsFirstChargeAndAgainWhileMinionsLive()
	{
		Game.Load("Boss");
		Game.Play(0.02f);
		BeatMinions();
		Assert.False(FiveHitsHalveTheBoss());

		Game.Load("Boss");
		Game.Play(0.02f);
		Charge();
		Assert.False(FiveHitsHalveTheBoss());
		Assert.True(GameObject.Find("Forcefield").activeSelf);
	}
}
