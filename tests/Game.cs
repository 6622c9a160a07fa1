using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The tests share the scripts' static state and the one scene, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads a scene as the start builds it, steps frames of 0.02 s, and acts as the player.</summary>
static class Game
{
	public static void Load(string level)
	{
		Engine.LevelLoaded = Scenes.Build;
		Engine.quit = false;
		Input.buttons.Clear();
		Input.axes.Clear();
		Shooting.doubleShot = false;
		Engine.Load(level);
	}

	/// <summary>A level scene at the given level, with 3 lives and no score, after its first frame.</summary>
	public static void Level(int level = 1)
	{
		ObscuredPrefs.SetInt("level", level);
		Movement.lives = 3;
		Movement.score = 0;
		Load("Level1");
		Play(0.02f);
	}

	public static void Play(float seconds)
	{
		for (int frame = 0; frame < seconds / 0.02f; frame++)
			Engine.Step(0.02f);
	}

	public static string Caption(string name) => GameObject.Find(name).GetComponent<Text>().text;

	public static GameObject Laser() => Engine.scene.Last(g => g.name == "PlayerBullet1(Clone)");

	/// <summary>Fires one laser with the fire button and lets it meet the target, then a frame.</summary>
	public static void Hit(GameObject target)
	{
		// A single laser, whatever the 1 in 35 roll of an earlier hit gave.
		Shooting.doubleShot = false;
		GameObject.Find("Player").GetComponent<Shooting>().Shootit();
		Program.Touch(Laser(), target);
		Play(0.02f);
	}
}
