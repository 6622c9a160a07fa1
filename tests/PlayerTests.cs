/*
 * Tests the player ship by driving a simulated game: each test calls Game.Level, sets Input.axes
 * or Input.buttons, advances time with Game.Play and reports contacts with Program.Touch. It then
 * checks the scene, the ship's Rigidbody and transform, and static state such as Movement.lives
 * and Shooting.doubleShot.
 */
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The ship's movement, its firing, and hits and death.</summary>
public class PlayerTests
{
	/// <summary>
	/// Matches names exactly, so spawned lasers must be counted by their "(Clone)" names.
	/// </summary>
	static int Count(string name) => Engine.scene.Count(g => g.name == name);

	[Fact]
	public void TheStickSetsVelocityAndTiltAndTheBoundaryHoldsTheShipLevel()
	{
		Game.Level();
		var player = GameObject.Find("Player");
		Input.axes["Horizontal"] = 1;
		Input.axes["Vertical"] = -0.5f;
		Game.Play(0.02f);
		// A full stick gives 10.4, and half a stick gives half of that: -0.5 × 10.4 = -5.2.
		Assert.Equal(10.4f, player.GetComponent<Rigidbody>().velocity.x, 3);
		Assert.Equal(-5.2f, player.GetComponent<Rigidbody>().velocity.y, 3);
		// The same at a slower frame rate.
		Engine.Step(0.04f);
		// Doubling the frame time leaves the velocity unchanged, so the speed is not scaled by the
		// frame length.
		Assert.Equal(10.4f, player.GetComponent<Rigidbody>().velocity.x, 3);
		Assert.Equal(5, player.transform.rotation.eulerAngles.x, 3);
		// A stick pushed right reads as 350 on z, which is -10 degrees.
		Assert.Equal(350, player.transform.rotation.eulerAngles.z, 3);

		player.transform.position = new Vector3(0, 0, -3);
		// The stick is still held, yet after the boundary contact the ship sits at z -4 with no
		// tilt.
		Program.Touch(player, GameObject.Find("Boundary"));
		Game.Play(0.02f);
		Assert.Equal(-4, player.transform.position.z);
		Assert.Equal(Vector3.zero, player.transform.rotation.eulerAngles);
	}

	/// <summary>
	/// BulletEnd and an enemy remove the laser, while Boundary does not; either way held Jump keeps
	/// exactly one laser alive.
	/// </summary>
	[Theory]
	[InlineData("BulletEnd", true)]
	[InlineData("Enemy1", true)]
	[InlineData("Boundary", false)]
	public void JumpFiresOneLaserAtATimeUntilItEnds(string target, bool ends)
	{
		Game.Level();
		Input.buttons.Add("Jump");
		Game.Play(0.1f);
		var laser = Game.Laser();
		Assert.Equal(1, Count("PlayerBullet1(Clone)"));
		Assert.Equal(20, laser.GetComponent<Rigidbody>().velocity.z);

		Program.Touch(laser, GameObject.Find(target));
		Game.Play(0.04f);
		Assert.Equal(ends, !Engine.scene.Contains(laser));
		Assert.Equal(1, Count("PlayerBullet1(Clone)"));
	}

	[Fact]
	public void AHitMayGiveTheDoubleLaserWhichFiresPairsAndWaitsForBoth()
	{
		Game.Level();
		var player = GameObject.Find("Player");
		player.GetComponent<Shooting>().Shootit();
		var rock = new GameObject("Rock") { tag = "Enemy" }.AddComponent<Collider>();
		// A hit does not always grant the double laser, so hits repeat, capped at 5000 so the test
		// cannot hang.
		for (int hit = 0; hit < 5000 && !Shooting.doubleShot; hit++)
			Game.Laser().SendMessage("OnTriggerEnter", rock);
		Assert.True(Shooting.doubleShot);
		var caption = GameObject.Find("LaserText").GetComponent<Text>();
		Assert.Equal(new Color(1, 0, 0, 1), caption.color);
		Game.Play(2.2f);
		// The red caption fades until its alpha reaches zero within 2.2 seconds.
		Assert.True(caption.color.a <= 0);

		Input.buttons.Add("Jump");
		Game.Play(0.1f);
		// A pair is staggered: the second laser appears one 0.1 second step later.
		Assert.Equal((1, 0), (Count("PlayerBullet1(Clone)"), Count("PlayerBullet2(Clone)")));
		Game.Play(0.1f);
		Assert.Equal(1, Count("PlayerBullet2(Clone)"));
		// The first laser ends; the second still flies, so no new pair.
		Program.Touch(Game.Laser(), GameObject.Find("BulletEnd"));
		Game.Play(0.1f);
		Assert.Equal((0, 1), (Count("PlayerBullet1(Clone)"), Count("PlayerBullet2(Clone)")));
		Program.Touch(GameObject.Find("PlayerBullet2(Clone)"), GameObject.Find("BulletEnd"));
		Game.Play(0.04f);
		Assert.Equal(1, Count("PlayerBullet1(Clone)"));
	}

	[Fact]
	public void AHitCostsALifeAndGivesTwoSecondsOfInvincibility()
	{
		Game.Level();
		Shooting.doubleShot = true;
		var player = GameObject.Find("Player");
		Program.Touch(player, GameObject.Find("Enemy1"));
		// The count drops from 3 to 2 and is also saved under "lives".
		Assert.Equal(2, (int)Movement.lives);
		Assert.Equal(2, ObscuredPrefs.GetInt("lives"));
		Assert.False(Shooting.doubleShot);
		Program.Touch(player, GameObject.Find("Enemy1"));
		Assert.Equal(2, (int)Movement.lives);
		Game.Play(2.1f);
		// After 2.1 seconds the invincibility has ended, so this hit costs a life.
		Program.Touch(player, GameObject.Find("Enemy1"));
		Assert.Equal(1, (int)Movement.lives);
	}

	[Fact]
	public void TheLastLifeFlashesAndTheLastHitEndsTheGame()
	{
		Game.Level();
		Movement.lives = 1;
		var player = GameObject.Find("Player");
		Input.axes["Horizontal"] = 1;
		Input.buttons.Add("Jump");
		Game.Play(0.1f);
		Assert.True(player.GetComponent<MeshRenderer>().materials[2].color.a > 0);
		Program.Touch(Game.Laser(), GameObject.Find("BulletEnd"));

		Program.Touch(player, GameObject.Find("Enemy1"));
		Game.Play(0.1f);
		Assert.True(player.GetComponent<Rigidbody>().velocity.x < 0.01f);
		Assert.NotEqual(0, player.transform.rotation.eulerAngles.y);
		Assert.Equal(0, Count("PlayerBullet1(Clone)"));
		// The parts no longer follow the ship's velocity.
		foreach (var part in Engine.scene.Where(g => g.name == "Part"))
			Assert.NotEqual(player.GetComponent<Rigidbody>().velocity, part.GetComponent<Rigidbody>().velocity);
		Game.Play(2.8f);
		Assert.Equal("Level1", Application.loadedLevelName);
		Game.Play(0.2f);
		// The switch happens between 2.9 and 3.1 seconds after the last hit.
		Assert.Equal("Gameover", Application.loadedLevelName);

		Game.Level();
		// Reloading the level must clear the explosion flag left by the death.
		Assert.False(Shooting.shouldExplode);
	}
}
