/*
 * Runs the tutorial and ending scenes headlessly on the stub engine: LoadScene rebuilds a level by
 * hand and starts its manager, Frame feeds one tick of time and mouse input, and Main chains both
 * levels and prints the results.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static GameObject LoadScene(string level)
	{
		// This goes first because loading empties the object list, so anything made earlier would
		// be dropped.
		Application.LoadLevel(level);
		new GameObject("LoadScene").AddComponent<LoadSceneScript>();
		for(int i = 1; i <= 4; i++)
		{
			new GameObject("Part" + i).AddComponent<Image>();
		}
		foreach(string name in new[] { "Doctor", "Palanca", "Puerta", "Rayos" })
		{
			new GameObject(name).AddComponent<Animator>();
		}
		foreach(string name in new[] { "LaughSound", "MachineOffSound", "MachineOnSound", "PuertaSound" })
		{
			new GameObject(name).AddComponent<AudioSource>();
		}
		foreach(string name in new[] { "Cursor", "GoToStartButton", "Luz", "Monster" })
		{
			new GameObject(name);
		}
		GameObject manager = new GameObject("UIScriptManager");
		if(level == "Scene4")
		{
			manager.AddComponent<UIScriptManagerScene4>();
		}
		else
		{
			manager.AddComponent<UIScriptManagerTutorialScene>();
		}
		// No engine loop calls Start here, so it is sent by hand after all the objects above
		// exist.
		manager.SendMessage("Start");
		return manager;
	}

	public static void Frame(GameObject scene, float deltaTime, int button = -1)
	{
		Time.deltaTime = deltaTime;
		Input.buttonDown = button;
		scene.SendMessage("Update");
	}

	public static void Main(string[] args)
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		float click = -1f;
		foreach(string arg in args)
		{
			// Arguments are key=value pairs: click sets the click time, and any other key becomes
			// an int preference, for example Part2=3.
			string[] pair = arg.Split('=');
			if(pair[0] == "click")
			{
				click = float.Parse(pair[1]);
			}
			else
			{
				PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));
			}
		}

		GameObject tutorial = LoadScene("TutorialScene");
		for(float time = 0.5f; Application.loadedLevelName == "TutorialScene"; time += 0.5f)
		{
			Console.WriteLine(time + "s");
			// Button 0 goes only to frames whose time lies in [click, click+0.5). With click=3.2
			// it hits the 3.5 s frame, and the default -1 never matches.
			Frame(tutorial, 0.5f, time >= click && time < click + 0.5f ? 0 : -1);
		}

		GameObject ending = LoadScene("Scene4");
		for(int i = 1; i <= 4; i++)
		{
			Console.WriteLine("Part" + i + " shows " + GameObject.Find("Part" + i).GetComponent<Image>().overrideSprite.name);
		}
		for(float time = 0.5f; time <= 13f; time += 0.5f)
		{
			Console.WriteLine(time + "s");
			Frame(ending, 0.5f);
		}
		ending.SendMessage("goToStart");
		Console.WriteLine("gameComplete " + ending.GetComponent<UIScriptManagerScene4>().LoadSceneScript.gameComplete);
	}
}
