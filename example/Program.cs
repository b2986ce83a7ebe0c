/*
 * Runs the game from standard input: Open sets Scenes.Build as the scene builder and loads a
 * scene, then each command line becomes engine frames of 1/30 s with Input set around them. After
 * every line, even an unknown or blank one, a status line reports the scene, the driving and mute
 * flags, the volume and the saved progress.
 */
using System;
using UnityEngine;

/// <summary>
/// Does the engine's part: loads a scene, then runs frames at 30 a second from commands typed on
/// standard input, one a line.
/// </summary>
public static class Program
{
	const float frame = 1f / 30;

	static void Main (string[] args)
	{
		if (args.Length > 1)
		{
			// A second argument sets the level number before any scene is built; int.Parse throws
			// on anything that is not a whole number.
			JControlledCar.currentlevel = int.Parse(args[1]);
		}
		Open(args.Length > 0 ? args[0] : "Menu");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Only spaces split words; a blank line gives no words, so command is empty and the
			// help text is printed.
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			string command = words.Length > 0 ? words[0] : "";
			float x, y;
			KeyCode key;
			if (command == "tap" && words.Length == 3 && float.TryParse(words[1], out x) && float.TryParse(words[2], out y))
			{
				Tap(x, y);
			}
			else if (command == "key" && words.Length == 2 && Enum.TryParse(words[1], out key))
			{
				Key(key);
			}
			else if (command == "wait" && words.Length == 2 && float.TryParse(words[1], out x))
			{
				Wait(x);
			}
			else if (command == "look")
			{
				Look();
			}
			else
			{
				Console.WriteLine("commands: tap X Y, key UpArrow, key DownArrow, wait S, look");
			}
			Console.WriteLine(Status());
		}
	}

	public static void Open (string scene)
	{
		EngineLoop.sceneBuilder = Scenes.Build;
		Application.LoadLevel(scene);
		// LoadLevel only queues the name; this zero-length frame builds the scene at its end, and
		// the new behaviours get Start on the next frame.
		EngineLoop.Frame(0);
	}

	/// <summary>
	/// The mouse pressed for one frame and released the next, at screen point x,y (y from the bottom).
	/// </summary>
	public static void Tap (float x, float y)
	{
		Input.mousePosition = new Vector3(x, y, 0);
		Input.mouseHeld = true;
		EngineLoop.Frame(frame);
		Input.mouseHeld = false;
		// GetMouseButtonUp and GUI.Button are true only in this second frame, because
		// heldLastFrame still records the press from the first.
		EngineLoop.Frame(frame);
	}

	public static void Key (KeyCode key)
	{
		Input.keysHeld.Add(key);
		EngineLoop.Frame(frame);
		Input.keysHeld.Remove(key);
	}

	public static void Wait (float seconds)
	{
		// Rounds to whole frames: 2.5 s runs 75 frames, while 0.01 s runs none.
		for (int i = 0; i < Math.Round(seconds / frame); i++)
		{
			EngineLoop.Frame(frame);
		}
	}

	static void Look ()
	{
		foreach (GUITexture texture in GameObject.FindObjectsOfType<GUITexture>())
		{
			Rect rect = texture.GetScreenRect();
			Console.WriteLine("{0} at {1:0.#},{2:0.#} size {3:0.#}x{4:0.#} alpha {5:0.##}", texture.gameObject.name, rect.x, rect.y, rect.width, rect.height, texture.color.a);
		}
	}

	static string Status ()
	{
		return Application.loadedLevelName + " accelG " + multitouch.accelG + " deAccelG " + multitouch.deAccelG
			+ " mute1 " + mute.mute1 + " volume " + AudioListener.volume
			+ " " + gameEnum.LevelsUnlocked + " " + PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)
			+ " " + gameEnum.Truck2UnLocked + " " + PlayerPrefs.GetString(gameEnum.Truck2UnLocked)
			+ " " + gameEnum.Truck3UnLocked + " " + PlayerPrefs.GetString(gameEnum.Truck3UnLocked)
			+ " " + gameEnum.Truck4UnLocked + " " + PlayerPrefs.GetString(gameEnum.Truck4UnLocked)
			+ " " + gameEnum.Truck5UnLocked + " " + PlayerPrefs.GetString(gameEnum.Truck5UnLocked)
			+ " " + gameEnum.Score + " " + PlayerPrefs.GetInt(gameEnum.Score);
	}
}
