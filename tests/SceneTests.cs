/*
 * Checks that a LoadSceneOnStart component switches the active scene to its named scene within one
 * engine step, and that its own object is gone afterwards.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SceneTests : EngineTest
{
	[Fact]
	public void LoadSceneOnStartLoadsTheSceneItNamesWhenItStarts()
	{
		GameObject loader = new GameObject("loader");
		loader.AddComponent<LoadSceneOnStart>().sceneName = "Credits";
		// Without this check, the test would also pass if Credits were already the active scene.
		Assert.NotEqual("Credits", SceneManager.GetActiveScene().name);

		EngineLoop.Step();

		Assert.Equal("Credits", SceneManager.GetActiveScene().name);
		Assert.False(loader);
	}
}
