// The engine's part: what each scene holds, made with the scripts of src/. Prefabs, clips and
// materials are blank placeholders.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Build runs from Engine.LevelLoaded once Engine.Load has cleared the scene. The names it gives
/// matter, since Program and the scripts look objects up with GameObject.Find and group them by
/// tag.
/// </summary>
public static class Scenes
{
	static readonly AudioClip clip = new AudioClip { length = 1 };
	/// <summary>
	/// Fields initialize in textual order before the static constructor runs, so all four prefabs
	/// exist when it adds their parts.
	/// </summary>
	static readonly GameObject explode = Prefab("explode");
	static readonly GameObject enemyBullet = Prefab("EnemyBullet");
	static readonly GameObject bulletOne = Prefab("PlayerBullet1");
	static readonly GameObject bulletTwo = Prefab("PlayerBullet2");

	/// <summary>
	/// Object.Instantiate copies these components, so every clone starts with its prefab's
	/// Rigidbody and bulletSpeed.
	/// </summary>
	static Scenes()
	{
		Body(enemyBullet).AddComponent<EnemyBulletOne>().bulletSpeed = 10;
		Body(bulletOne).AddComponent<PlayerBulletOne>().bulletSpeed = 20;
		Body(bulletTwo).AddComponent<PlayerBulletTwo>().bulletSpeed = 20;
	}

	public static void Build(string level)
	{
		switch (level)
		{
			case "Splash":
				Make("Splash").AddComponent<Splash>();
				break;
			case "Menu":
				Make("Menu").AddComponent<Menu>();
				var ship = Body(Make("MenuShip"));
				// Assignment runs right to left, so the renderer and MenuMovement.Ships share one
				// array of three materials.
				ship.AddComponent<MenuMovement>().Ships = ship.AddComponent<MeshRenderer>().materials = Materials();
				Caption<TitleText>("TitleText");
				Caption<MenuText>("MenuText");
				Caption<ClassicText>("ClassicText");
				Make("Gear").AddComponent<RotateGear>();
				var item = Make("SelectedPlayer");
				item.AddComponent<RectTransform>().sizeDelta = new Vector2(160, 30);
				item.AddComponent<SelectedPlayer>();
				// MenuTests passes this Collider2D to the selected item as its 2D contact.
				Make("Canvas", "Canvas").AddComponent<Collider2D>();
				Triggers("SwitchDir");
				break;
			case "NextLevel":
				Caption<LevelText>("LevelText");
				break;
			case "Boss":
				Player();
				// Starting at z 20, the boss nears the player's -4; Program.Play enters StortMan
				// once z is 4.5 or less.
				var boss = Body(Make("BossShip", "Enemy"));
				boss.transform.position = new Vector3(0, 6, 20);
				boss.AddComponent<AudioSource>();
				boss.AddComponent<BossMovement>();
				Shooter(boss);
				Make("Forcefield", "Forcefield");
				// x takes -2, then 2, making two objects named MinionShip; Find returns the first
				// one still active.
				for (int x = -2; x <= 2; x += 4)
				{
					var minion = Make("MinionShip", "Enemy");
					minion.transform.position = new Vector3(x, 0, 4);
					minion.AddComponent<MinionMovement>();
					Shooter(minion);
				}
				Make("BossText").AddComponent<BossText>();
				Triggers("StortMan", "GetReady", "BehindCamera", "Boundary", "BulletEnd");
				break;
			case "Gameover":
				Make("Gameover").AddComponent<Gameover>();
				Caption<HighscoreText>("HighscoreText");
				Caption<PlayAgainText>("PlayAgainText");
				break;
			default:
				// Substring(5) drops "Level", so "Level5" gives 5; anything outside Level1 to
				// Level11, such as "Level12", throws.
				if (!level.StartsWith("Level") || !int.TryParse(level.Substring(5), out int number) || number < 1 || number > 11)
					throw new InvalidOperationException("The game has no scene " + level);
				Player();
				for (int i = 1; i <= 3; i++)
				{
					var enemy = Make("Enemy" + i, "Enemy");
					// i of 1, 2 and 3 gives x of -2, 0 and 2.
					enemy.transform.position = new Vector3(2 * i - 4, 2, 10);
					// Turned to face the player.
					enemy.transform.rotation = Quaternion.Euler(new Vector3(0, 180, 0));
					enemy.AddComponent<EnemyMovement>();
					Shooter(enemy);
				}
				Triggers("SwitchDir", "Boundary", "BulletEnd");
				break;
		}
	}

	/// <summary>The player's ship with its parts, and the captions of a level.</summary>
	static void Player()
	{
		var player = Body(Make("Player", "Player"));
		player.transform.position = new Vector3(0, 0, -4);
		var movement = player.AddComponent<Movement>();
		movement.Sidewaysspeed = 8;
		// One shared array again, for the renderer and Movement.Ships.
		movement.Ships = player.AddComponent<MeshRenderer>().materials = Materials();
		var shooting = player.AddComponent<Shooting>();
		(shooting.BulletOne, shooting.BulletTwo, shooting.laser, shooting.hurt, shooting.explode) = (bulletOne, bulletTwo, clip, clip, explode);
		for (int i = 0; i < 2; i++)
		{
			var part = Body(Make("Part"));
			part.transform.parent = player.transform;
			part.AddComponent<ExplodeParts>();
		}
		Caption<ScoreText>("ScoreText");
		Caption<LivesText>("LivesText");
		// Hidden until the double laser is won.
		Caption<DoubleLasertxt>("LaserText").GetComponent<Text>().color = new Color(1, 0, 0, 0);
	}

	static void Shooter(GameObject gameObject)
	{
		var shooting = gameObject.AddComponent<EnemyShooting>();
		(shooting.EnemyBullet, shooting.laser, shooting.death, shooting.explode) = (enemyBullet, clip, clip, explode);
	}

	static T Caption<T>(string name) where T : Component, new()
	{
		var caption = Make(name);
		// AddComponent calls Awake at once, so adding Text first means it already exists when T's
		// Awake runs.
		caption.AddComponent<Text>();
		return caption.AddComponent<T>();
	}

	static void Triggers(params string[] tags)
	{
		foreach (string tag in tags)
			Make(tag, tag);
	}

	static Material[] Materials() => new[] { new Material(), new Material(), new Material() };

	/// <summary>Every object can be touched.</summary>
	static GameObject Make(string name, string tag = null)
	{
		// The constructor puts the object in Engine.scene; the Collider is what Program.Touch
		// hands to the other side of a contact.
		var gameObject = new GameObject(name) { tag = tag };
		gameObject.AddComponent<Collider>();
		return gameObject;
	}

	static GameObject Body(GameObject gameObject)
	{
		// Engine.Step moves an active object with a Rigidbody by its velocity times the frame
		// time.
		gameObject.AddComponent<Rigidbody>();
		return gameObject;
	}

	static GameObject Prefab(string name)
	{
		var prefab = Make(name, name);
		// Out of the scene, a prefab is never stepped or found; it serves only as the original for
		// Instantiate.
		Engine.scene.Remove(prefab);
		return prefab;
	}
}
