/*
 * xUnit checks of both scene managers, driven through Program on the stub engine. Each load
 * empties the shared object list, so Find sees only the current scene, while PlayerPrefs is static
 * and keeps values between tests.
 */
using UnityEngine;
using Xunit;

public class SceneTests
{
	[Fact]
	public void TutorialLeavesForScene1OnLeftClickOrAt18Seconds()
	{
		GameObject tutorial = Program.LoadScene("TutorialScene");
		Assert.Equal("Scene1", GameObject.Find("LoadScene").GetComponent<LoadSceneScript>().lastLevel);
		// Button 1 is not the left button and 17.5 s is under 18, so the tutorial stays; the next
		// 0.5 s reaches 18 and leaves.
		Program.Frame(tutorial, 17.5f, 1);
		Assert.Equal("TutorialScene", Application.loadedLevelName);
		Program.Frame(tutorial, 0.5f);
		Assert.Equal("Scene1", Application.loadedLevelName);

		// A new load makes a new manager, so a left click at zero elapsed time leaves at once.
		Program.Frame(Program.LoadScene("TutorialScene"), 0f, 0);
		Assert.Equal("Scene1", Application.loadedLevelName);
	}

	[Fact]
	public void Scene4StartShowsSavedPartsAndHidesMonsterAndButton()
	{
		PlayerPrefs.SetInt("Part2", 3);
		UIScriptManagerScene4 script = Program.LoadScene("Scene4").GetComponent<UIScriptManagerScene4>();
		Assert.Equal("Scene3", script.LoadSceneScript.lastLevel);
		Assert.Equal("Partes/Menu/Menu2Images/3", script.partSpriteRenderer[2].overrideSprite.name);
		// Part4 has no saved key, so GetInt gives 0.
		Assert.Equal("Partes/Menu/Menu4Images/0", script.partSpriteRenderer[4].overrideSprite.name);
		Assert.Null(GameObject.Find("Monster"));
		Assert.Null(GameObject.Find("GoToStartButton"));
		Assert.Null(GameObject.Find("Cursor"));
	}

	[Fact]
	public void Scene4SequenceRunsSeveralStepsInALongFrameAndShowsTheButtonAt13Seconds()
	{
		GameObject ending = Program.LoadScene("Scene4");
		Program.Frame(ending, 3.5f);
		Assert.NotNull(GameObject.Find("Monster"));
		Assert.Null(GameObject.Find("Luz"));
		Assert.Null(GameObject.Find("Rayos"));
		// 3.5 + 9.25 = 12.75 s, which is under 13, so the button stays hidden until the next 0.25
		// s.
		Program.Frame(ending, 9.25f);
		Assert.Equal(9, ending.GetComponent<UIScriptManagerScene4>().contador);
		Assert.Null(GameObject.Find("GoToStartButton"));
		Program.Frame(ending, 0.25f);
		Assert.NotNull(GameObject.Find("GoToStartButton"));
		Assert.NotNull(GameObject.Find("Cursor"));
	}

	[Fact]
	public void GoToStartLoadsScene2AndSetsGameComplete()
	{
		GameObject ending = Program.LoadScene("Scene4");
		ending.SendMessage("goToStart");
		Assert.Equal("Scene2", Application.loadedLevelName);
		Assert.True(ending.GetComponent<UIScriptManagerScene4>().LoadSceneScript.gameComplete);
	}
}
