/*
 * Builds each scene in code when the engine loads it: Build picks a builder by name, and the
 * builder creates GameObjects with GUITextures and attaches the behaviour scripts, which start on
 * the next frame. LEVEL1 to LEVEL10 all get the same driving layout; any other name prints a line
 * and leaves the scene empty.
 */
using System;
using UnityEngine;

/// <summary>
/// The game's scenes, built in code where the engine would load them from scene files. Art is blank
/// placeholders; the GUITextures that slide in start below the screen, the ones that fade in at alpha 0, and
/// the full-screen backgrounds at 0,0.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// A y of -1 places a texture one screen height below the bottom edge, which is -720 px on the
	/// 1280x720 screen.
	/// </summary>
	const float offScreen = -1;

	public static void Build (string name)
	{
		Console.WriteLine("Scene " + name);
		int level;
		if (name == "Menu")
		{
			Menu();
		}
		else if (name == "levels")
		{
			new GameObject("levels").AddComponent<levels>();
		}
		else if (name == "levelfail")
		{
			LevelFail();
		}
		else if (name == "Loading")
		{
			new GameObject("Loading").AddComponent<Loading>();
		}
		else if (name.StartsWith("LEVEL") && int.TryParse(name.Substring(5), out level) && level >= 1 && level <= 10)
		{
			// Substring(5) drops the prefix, so LEVEL05 parses as 5 and is built, while LEVEL
			// alone or LEVEL11 falls through to the message below.
			Level();
		}
		else
		{
			Console.WriteLine(name + " is not part of this code");
		}
	}

	static GUITexture Texture (string name, float x, float y)
	{
		GUITexture texture = new GameObject(name).AddComponent<GUITexture>();
		texture.transform.position = new Vector3(x, y, 0);
		texture.texture = new Texture2D();
		// A new Color is all zeros, so alpha is set to 1 to make the texture visible; pixelInset
		// stays zero-sized, so HitTest fails until a script sets it.
		texture.color.a = 1;
		return texture;
	}

	static void Menu ()
	{
		Texture("MenuBg", 0, 0).color.a = 0;
		Texture("Title", 0.15f, offScreen).color.a = 0;
		Texture("PlayBtn", 0.12f, offScreen);
		Texture("SettingsBtn", 0.19f, offScreen);
		Texture("rateUs", 0.5f, offScreen);
		Texture("help", 0.33f, offScreen);
		Texture("lBoard", 0.86f, offScreen);
		Texture("Achivements", 0.77f, offScreen);
		Texture("Google", 0.75f, 0.25f);
		GUITexture mgames = Texture("mgames", 0.86f, 0.89f);
		// At 0.86,0.89 this 100x60 inset spans 1100.8 to 1200.8 across and 640.8 to 700.8 up.
		mgames.pixelInset = new Rect(0, 0, 100, 60);
		mgames.gameObject.AddComponent<moregamesBtn>();
		new GameObject("menu").AddComponent<menu>();
	}

	static void LevelFail ()
	{
		Texture("BG", 0, 0).color.a = 0;
		Texture("completetext", 0.2f, offScreen);
		Texture("title", 0.12f, offScreen).color.a = 0;
		Texture("home", 0.3f, offScreen);
		Texture("replay", 0.23f, offScreen);
		Texture("facebook", 0.15f, offScreen);
		Texture("innerbox", 0.01f, offScreen);
		Texture("lvltext", 0.15f, offScreen);
		Texture("leveltext", 0.06f, offScreen);
		Texture("lBorad", 0.01f, offScreen);
		Texture("google", 0.632f, offScreen);
		Texture("Achievements", 0.1f, offScreen);
		new GameObject("levelfail").AddComponent<levelfail>();
	}

	static void Level ()
	{
		new GameObject("NewPlayareabtns");
		multitouch controls = new GameObject("multitouch").AddComponent<multitouch>();
		controls.GDrivee = Texture("drive", 0.5f, 0.05f);
		controls.Gbrake = Texture("brake", 0.5f, 0.3f);
		GUITexture button = Texture("mute", 0.5f, 0.85f);
		// At 0.5,0.85 this 64x64 inset spans 640 to 704 across and 612 to 676 up.
		button.pixelInset = new Rect(0, 0, 64, 64);
		mute toggle = button.gameObject.AddComponent<mute>();
		toggle.muteTex = new Texture2D();
		toggle.unMuteTex = new Texture2D();
	}
}
