/*
 * Runs a Level1 scene set up by Game.Level. It checks enemy speed against the level and against
 * time, the patrol, enemy fire, and the score, lives and level that kills save.
 */
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

/// <summary>The enemy wave and enemy kills.</summary>
public class EnemyTests
{
	[Fact]
	public void EnemiesSpeedUpWithTheLevelAndWithTime()
	{
		Game.Level(20);
		var enemy = GameObject.Find("Enemy1").GetComponent<EnemyMovement>();
		Assert.Equal(1.7f, enemy.leftRightSpeed, 3);
		Game.Play(10);
		Assert.Equal(1.74f, enemy.leftRightSpeed, 3);
	}

	[Fact]
	public void EnemiesPatrolStepAtTheEdgeAndFire()
	{
		Game.Level();
		var enemy = GameObject.Find("Enemy1");
		float x = enemy.transform.position.x;
		Game.Play(1);
		// Enemy1 drifts 0.7 to the left in a second; SwitchDir steps it from z 10 to 9 and sends
		// it back.
		Assert.Equal(x - 0.7f, enemy.transform.position.x, 1);
		Program.Touch(enemy, GameObject.Find("SwitchDir"));
		Assert.Equal(9, enemy.transform.position.z, 3);
		Game.Play(1);
		Assert.Equal(x, enemy.transform.position.x, 1);

		Game.Play(18);
		var bullet = Engine.scene.First(g => g.name == "EnemyBullet(Clone)");
		Assert.Equal(-10, bullet.GetComponent<Rigidbody>().velocity.z);
		Program.Touch(bullet, GameObject.Find("BulletEnd"));
		// A bullet that met BulletEnd is still in the scene 0.9 s later and gone by 1.1 s.
		Game.Play(0.9f);
		Assert.Contains(bullet, Engine.scene);
		Game.Play(0.2f);
		Assert.DoesNotContain(bullet, Engine.scene);
	}

	[Fact]
	public void KillsScoreAndTheLastEnemyRaisesTheLevel()
	{
		Game.Level();
		// Select is lazy: the three hits happen in order only when ToArray runs, which is before
		// the lives and level checks.
		var scores = new[] { "Enemy1", "Enemy2", "Enemy3" }.Select(name =>
		{
			Game.Hit(GameObject.Find(name));
			return ObscuredPrefs.GetInt("score");
		});
		// The totals after each kill are 10, then 20 more, then 150 more for the last.
		Assert.Equal(new[] { 10, 30, 180 }, scores.ToArray());
		Assert.Equal(4, ObscuredPrefs.GetInt("lives"));
		Assert.Equal(2, ObscuredPrefs.GetInt("level"));
		Game.Play(0.9f);
		Assert.Equal("Level1", Application.loadedLevelName);
		Game.Play(0.2f);
		Assert.Equal("NextLevel", Application.loadedLevelName);
	}
}
