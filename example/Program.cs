// The start: loads Splash, steps frames, builds each scene as it loads (Scenes), and plays one game
// as a user would. It prints a line for each scene with the captions the scripts set there.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	static readonly Dictionary<Text, string> captions = new Dictionary<Text, string>();
	static readonly HashSet<GameObject> touched = new HashSet<GameObject>();
	static readonly HashSet<string> inside = new HashSet<string>();
	static string scene;
	static bool bossSeen, gameOver;

	public static int Main()
	{
		Engine.LevelLoaded = level =>
		{
			Print();
			scene = level;
			Scenes.Build(level);
		};
		Input.buttons.Add("Jump");
		Engine.Load("Splash");
		for (int frame = 0; frame < 60000; frame++)
		{
			Engine.Step(0.02f);
			foreach (var text in Engine.scene.Select(g => g.GetComponent<Text>()).Where(t => t != null && t.text != null && t.color.a > 0))
				captions[text] = text.text;
			if (!Play(Application.loadedLevelName))
			{
				Print();
				return 0;
			}
		}
		Console.WriteLine("The game did not reach its end.");
		return 1;
	}

	static void Print()
	{
		if (scene != null)
			Console.WriteLine(scene + ": " + string.Join(" | ", captions.Values).Replace("\n", " "));
		captions.Clear();
	}

	/// <summary>What the user and the physics do between two frames; false once the game is over
	/// and back on the menu.</summary>
	static bool Play(string level)
	{
		if (level == "Menu" && captions.Count > 0)
		{
			if (gameOver)
				return false;
			GameObject.Find("Menu").GetComponent<Menu>().ClassicPlay();
		}
		if (level == "Gameover" && captions.Count > 0)
		{
			gameOver = true;
			GameObject.Find("Gameover").GetComponent<Gameover>().Home();
		}
		var boss = GameObject.Find("BossShip");
		if (boss != null)
		{
			bossSeen = true;
			float z = boss.transform.position.z;
			Cross(boss, "StortMan", z <= 4.5f);
			Cross(boss, "BehindCamera", z < -10);
			Cross(boss, "GetReady", z > 25);
		}
		if (level.StartsWith("Level") && bossSeen)
		{
			// The level after the boss: the player stops firing and lets enemy bullets hit.
			Input.buttons.Remove("Jump");
			var player = GameObject.Find("Player");
			foreach (var bullet in Active("EnemyBullet"))
				if (Movement.lives > 0 && touched.Add(bullet))
					Touch(bullet, player);
		}
		foreach (var laser in Active("PlayerBullet1").Concat(Active("PlayerBullet2")))
		{
			var target = new[] { "Enemy1", "Enemy2", "Enemy3", "MinionShip", "Forcefield", "BossShip" }.Select(GameObject.Find).FirstOrDefault(g => g != null);
			if (target != null && touched.Add(laser))
				Touch(laser, target);
		}
		return true;
	}

	static List<GameObject> Active(string tag) => Engine.scene.Where(g => g.activeSelf && g.tag == tag).ToList();

	/// <summary>A contact, delivered to both sides as the physics engine would.</summary>
	public static void Touch(GameObject a, GameObject b)
	{
		a.SendMessage("OnTriggerEnter", b.GetComponent<Collider>());
		b.SendMessage("OnTriggerEnter", a.GetComponent<Collider>());
	}

	/// <summary>Enters the trigger once as the body comes within it.</summary>
	static void Cross(GameObject body, string trigger, bool within)
	{
		if (!within)
			inside.Remove(trigger);
		else if (inside.Add(trigger))
			body.SendMessage("OnTriggerEnter", GameObject.Find(trigger).GetComponent<Collider>());
	}
}
