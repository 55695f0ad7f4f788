// Does the Unity player's part for the scripts in src/: builds each level's named objects, runs
// frames, and hands in the touches, keys, UI calls and collisions typed on standard input.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Reads commands from standard input one line at a time until input ends, running frames and
/// passing in touches, keys, messages and collisions; each request to load a level is carried out
/// at the start of the next frame.
/// </summary>
static class Player
{
	/// <summary>
	/// Set by Load so that the next Frame sends Start once to each active object before any Update.
	/// </summary>
	static bool fresh;

	static void Main()
	{
		// Level 0 is built before any command is read, so "level 0" is always the first line of
		// output.
		Load(0);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// RemoveEmptyEntries makes repeated spaces harmless and turns a blank line into an
			// empty array, which is skipped.
			string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (word.Length == 0) continue;
			string rest = string.Join(" ", word.Skip(1));
			GameObject target;
			switch (word[0])
			{
				case "frame":
					// "frame" runs one frame and "frame 3" runs three; a number of 0 or less runs
					// none.
					for (int i = word.Length > 1 ? int.Parse(word[1]) : 1; i > 0; i--) Frame();
					break;
				case "touch":
					// Format is "touch x y phase [dx dy]"; the touch is added to the list for the
					// next frame, so several touch lines before one frame all show up in it.
					Touch touch = new Touch { position = new Vector2(float.Parse(word[1]), float.Parse(word[2])), phase = Enum.Parse<TouchPhase>(word[3]) };
					if (word.Length > 5) touch.deltaPosition = new Vector2(float.Parse(word[4]), float.Parse(word[5]));
					Input.touches = Input.touches.Append(touch).ToArray();
					break;
				case "key":
					// "key w down" puts w in both down and held; any other third word counts as up
					// and removes it from held.
					if (word[2] == "down") { Input.down.Add(word[1]); Input.held.Add(word[1]); }
					else { Input.up.Add(word[1]); Input.held.Remove(word[1]); }
					break;
				case "send":
					// The last word is the method name and the words before it form the object
					// name, so names containing spaces still match.
					Named(string.Join(" ", word.Skip(1).SkipLast(1)))?.SendMessage(word[^1]);
					break;
				case "hit":
					// The collision goes to the active object named car, with the named object as
					// the other party; nothing is sent if that name is not found.
					if ((target = Named(rest)) != null) GameObject.Find("car").SendMessage("OnCollisionEnter", new Collision { gameObject = target });
					break;
				case "show":
					if ((target = Named(rest)) != null)
						Console.WriteLine(target.name + " position " + target.transform.position + " rotation " + target.transform.rotation
							+ " scale " + target.transform.localScale + " active " + target.activeSelf + " " + string.Join(" ", target.components));
					break;
				default:
					Console.WriteLine("unknown command: " + line);
					break;
			}
		}
	}

	static GameObject Named(string name)
	{
		// List.Find returns the first object with that name, whether active or not, whereas
		// GameObject.Find skips inactive objects.
		GameObject found = GameObject.scene.Find(o => o.name == name);
		if (found == null) Console.WriteLine("no object " + name);
		return found;
	}

	static void Frame()
	{
		// The load runs before the active objects are gathered, so the new level's objects get
		// Start and Update in this same frame.
		if (Application.levelToLoad >= 0) Load(Application.levelToLoad);
		// This snapshot means objects created or activated during Update wait until the next
		// frame.
		GameObject[] active = GameObject.scene.Where(o => o.activeSelf).ToArray();
		if (fresh) foreach (GameObject o in active) o.SendMessage("Start");
		fresh = false;
		foreach (GameObject o in active) o.SendMessage("Update");
		// Wheels step after every Update, so rpm reflects the torque set in this frame.
		foreach (GameObject o in active) o.GetComponent<WheelCollider>()?.Step();
		// Touches, down and up last for one frame only, while held keys carry on until a key up
		// line.
		Input.touches = new Touch[0];
		Input.down.Clear();
		Input.up.Clear();
	}

	/// <summary>A GUI element at viewport fractions x, y, 100 by 50 pixels from there.</summary>
	static GameObject Gui<T>(string name, float x, float y) where T : GUIElement, new()
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, 0);
		o.AddComponent<T>().pixelInset = new Rect(0, 0, 100, 50);
		return o;
	}

	static void Load(int level)
	{
		// Clearing the request first stops Frame from loading the same level again.
		Application.levelToLoad = -1;
		GameObject.scene.Clear();
		fresh = true;
		// 0 is the loading screen and 24 the menu; every other number builds the same driving
		// level.
		if (level == 0)
		{
			new GameObject("LoadLine");
			new GameObject("Loading").AddComponent<StartupLoad>();
		}
		else if (level == 24)
		{
			Gui<GUITexture>("NewGame", 0.4f, 0.6f).AddComponent<StartNewGame>();
			Gui<GUITexture>("Continue", 0.4f, 0.4f).AddComponent<Continue>();
			Gui<GUIText>("ContinueText", 0.4f, 0.3f).AddComponent<ContinueTEXT>();
			PauseMenu menu = new GameObject("Menu").AddComponent<PauseMenu>();
			menu.ui_pauset1 = new GameObject("Panel1");
			menu.ui_pauset2 = new GameObject("Panel2");
		}
		else
		{
			GameObject car = new GameObject("car");
			car.AddComponent<Rigidbody>();
			car.AddComponent<Car>();
			car.AddComponent<LevelComplete>();
			car.AddComponent<MassOnGround>();
			foreach (string name in new[] { "w1", "w2", "w3", "w4" }) new GameObject(name).AddComponent<WheelCollider>();
			foreach (string name in new[] { ":HLFW001", ":HLFW002", ":HLFW003", ":HLFW004", "SLB1", "SLB2", "a1", "a2", "a3", "a4" })
				new GameObject(name);
			new GameObject("Trailer").AddComponent<PricepWheel>();
			TapAccelerator gas = Gui<GUITexture>("GuiBtnGas", 0.85f, 0.05f).AddComponent<TapAccelerator>();
			// The button starts out showing the very same texture object as ReleasedTexture.
			gas.ReleasedTexture = gas.GetComponent<GUITexture>().texture = new Texture { name = "released" };
			gas.PressedTexture = new Texture { name = "pressed" };
			Gui<GUITexture>("GuiBtnPov1", 0.02f, 0.05f);
			Gui<GUITexture>("GuiBtnPov1!", 0.17f, 0.05f);
			Gui<GUITexture>("GuiBtnPov2", 0.32f, 0.05f);
			Gui<GUITexture>("GuiBtnStop", 0.7f, 0.05f);
			Gui<GUITexture>("Home", 0.02f, 0.85f).AddComponent<Home>();
			Gui<GUITexture>("Exit", 0.85f, 0.85f).AddComponent<TapToExit>();
			Gui<GUITexture>("CameraButton", 0.45f, 0.85f).AddComponent<TFC>();
			GameObject camera = new GameObject("Main Camera");
			camera.transform.position = new Vector3(0, 3, -10);
			camera.AddComponent<Camera16>();
			camera.AddComponent<MouseOrbit>();
			// An x of -3000 places these texts far left of the 800-pixel screen, so no touch can
			// reach them until something moves them.
			Gui<GUIText>("_ADSTEXT!", -3000, 0.65f);
			Gui<GUIText>("_ADSTEXT!2", -3000, 0.5f).AddComponent<LevelStarter>();
			Gui<GUIText>("_ADSTEXT!3", -3000, 0.35f);
			Gui<GUIText>("_ADSTEXT!4", -3000, 0.2f).AddComponent<LevelSelector>();
			foreach (string name in new[] { "Land1", "Land2", "Land3", "Land4", "Finish" }) new GameObject(name);
		}
		// The tests read these "level N" lines to follow which levels were loaded.
		Console.WriteLine("level " + level);
	}
}
