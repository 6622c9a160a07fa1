using UnityEngine;
using Xunit;

// The tests share the scripts' static state and the one scene, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads a scene as the start builds it, and steps frames of 0.02 s.</summary>
static class Game
{
	public static void Load(string level)
	{
		Engine.LevelLoaded = Scenes.Build;
		Engine.quit = false;
		Input.buttons.Clear();
		Input.axes.Clear();
		Engine.Load(level);
	}

	public static void Play(float seconds)
	{
		for (int frame = 0; frame < seconds / 0.02f; frame++)
			Engine.Step(0.02f);
	}
}
