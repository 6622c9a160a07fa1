/*
 * Runs the Menu scene and checks the captions, the gear's turn, the ship's bounce off SwitchDir,
 * the selected item's grow and shrink, and ClassicPlay's reset. It then checks which announcement
 * and which scene follow NextLevel for several stored levels.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

/// <summary>The menu, and the level announcement.</summary>
public class MenuTests
{
	[Fact]
	public void MenuMovesAndClassicStartsAtLevelOne()
	{
		// These values differ from the defaults, so each reset ClassicPlay makes shows up in the
		// last asserts.
		Movement.rushMode = true;
		Movement.lives = 0;
		ObscuredPrefs.SetInt("level", 7);
		Game.Load("Menu");
		Game.Play(0.1f);
		Assert.NotNull(Game.Caption("TitleText"));
		Assert.Equal("Menu", Game.Caption("MenuText"));
		Assert.Equal("Classic", Game.Caption("ClassicText"));
		// eulerAngles wraps into [0, 360), so a turn of -10 degrees reads 350.
		Assert.Equal(350, GameObject.Find("Gear").transform.rotation.eulerAngles.z, 3);

		var ship = GameObject.Find("MenuShip");
		Assert.Equal(5, ship.GetComponent<Rigidbody>().velocity.x);
		Program.Touch(ship, GameObject.Find("SwitchDir"));
		Game.Play(0.02f);
		Assert.Equal(-5, ship.GetComponent<Rigidbody>().velocity.x);
		Assert.Equal(270, ship.transform.rotation.eulerAngles.y);

		var item = GameObject.Find("SelectedPlayer");
		var canvas = GameObject.Find("Canvas").GetComponent<Collider2D>();
		item.SendMessage("OnTriggerEnter2D", canvas);
		// Entering the canvas widens the item from 160 to 190; leaving restores 160 by 30.
		Assert.Equal(190, item.GetComponent<RectTransform>().sizeDelta.x);
		item.SendMessage("OnTriggerExit2D", canvas);
		Assert.Equal(new Vector2(160, 30), item.GetComponent<RectTransform>().sizeDelta);

		GameObject.Find("Menu").GetComponent<Menu>().ClassicPlay();
		Game.Play(0.02f);
		Assert.Equal("NextLevel", Application.loadedLevelName);
		Assert.Equal(1, ObscuredPrefs.GetInt("level"));
		Assert.Equal(3, (int)Movement.lives);
		Assert.False(Movement.rushMode);
	}

	/// <summary>
	/// Each row gives a stored level, the caption shown at 1.9 s, and the scene loaded by 2.1 s.
	/// </summary>
	[Theory]
	[InlineData(0, "Level 1", "Level1")]
	[InlineData(12, "Mini Boss", "Boss")]
	[InlineData(17, "Level 17", "Level5")]
	[InlineData(24, "Mini Boss", "Boss")]
	[InlineData(25, "Level 25", "Level1")]
	public void TheAnnouncementShowsForTwoSecondsThenItsSceneLoads(int level, string caption, string scene)
	{
		ObscuredPrefs.SetInt("level", level);
		Game.Load("NextLevel");
		Game.Play(1.9f);
		Assert.Equal(caption, Game.Caption("LevelText"));
		Assert.Equal("NextLevel", Application.loadedLevelName);
		Game.Play(0.2f);
		Assert.Equal(scene, Application.loadedLevelName);
	}
}
