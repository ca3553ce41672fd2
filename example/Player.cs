// Plays the Unity engine's part for the scripts in src/: loads scenes built here, sends the scripts
// their messages and runs their coroutines, one command a line from standard input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Player
{
	/// <summary>
	/// Each frame advances the clock this much, so wait 0.1 runs about five frames.
	/// </summary>
	const float FrameTime = 0.02f;

	const string Commands = "Commands: load SCENE, click X Y, enter OBJECT, wait SECONDS, show";

	/// <summary>
	/// Creating a GameObject adds it to the scene list, so each builder just creates objects;
	/// Level7 loads an empty scene.
	/// </summary>
	static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>
	{
		{ "LevelSelect1", Menu },
		{ "level1", Level<Level1_Unlocker1> },
		{ "level2", Level<Level2_Unlocker> },
		{ "level3", Level<Level3_Unlocker> },
		{ "level4", Level<Level4_Unlocker> },
		{ "level5", Level<Level5_Unlocker> },
		{ "level6", Level<Level6_Unlocker> },
		{ "Level7", () => { } },
		{ "Reset", () => new GameObject("Reset").AddComponent<DeleteAllPrefs>() },
	};

	static List<KeyValuePair<IEnumerator, float>> coroutines = new List<KeyValuePair<IEnumerator, float>>();

	static float time;

	static string loaded;

	public static void Main()
	{
		Load("LevelSelect1");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Run(line);
		}
	}

	public static void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float until = time;
		float x, y;
		// The key joins the first word and the word count, so load level1 gives load2; a missing
		// or extra word, or an empty line, falls to default.
		switch (words.Length == 0 ? "" : words[0] + words.Length)
		{
			case "load2":
				Application.LoadLevel(words[1]);
				break;
			case "click3" when float.TryParse(words[1], out x) && float.TryParse(words[2], out y):
				Input.mousePosition = new Vector3(x, y, 0);
				// Frame resets this after one Update pass, so the click counts in exactly one
				// frame.
				Input.buttonDown = 0;
				break;
			case "enter2":
				// The first collider on an object with that name goes to the Trigger scripts as
				// the entering collider.
				Collider other = GameObject.scene.Where(o => o.name == words[1]).SelectMany(o => o.components.OfType<Collider>()).FirstOrDefault();
				if (other == null)
				{
					Console.WriteLine("No object " + words[1]);
				}
				else
				{
					Send(GameObject.scene.Where(o => o.name == "Trigger"), "OnTriggerEnter", other);
				}
				break;
			case "wait2" when float.TryParse(words[1], out x):
				until += x;
				break;
			case "show1":
				break;
			default:
				Console.WriteLine(Commands);
				return;
		}
		// Each accepted command runs at least one frame, so loads apply and show reports the state
		// after an Update.
		do
		{
			Frame();
		}
		while (time < until);
		if (words[0] == "show")
		{
			Console.WriteLine(loaded + " | shown: " + Names(GameObject.scene.Where(o => o.components.OfType<GUITexture>().Any(t => t.enabled)))
				+ " | active: " + Names(GameObject.scene.Where(o => o.active && o.components.OfType<Collider>().Any())));
		}
	}

	static string Names(IEnumerable<GameObject> objects)
	{
		return string.Join(" ", objects.Select(o => o.name));
	}

	static void Frame()
	{
		Send(GameObject.scene, "Update");
		Input.buttonDown = -1;
		time += FrameTime;
		// Copied first, so a coroutine rescheduled while resuming waits for a later frame instead
		// of running again now.
		foreach (KeyValuePair<IEnumerator, float> routine in coroutines.Where(c => c.Value <= time).ToList())
		{
			coroutines.Remove(routine);
			Resume(routine.Key);
		}
		// LoadLevel requests made during the frame apply only here, after Update and the
		// coroutines.
		if (Application.levelToLoad != null)
		{
			Load(Application.levelToLoad);
		}
	}

	static void Load(string name)
	{
		Application.levelToLoad = null;
		Action build;
		if (!scenes.TryGetValue(name, out build))
		{
			Console.WriteLine("No scene " + name);
			return;
		}
		// Each new GameObject joins this same list, so the old scene must be cleared before the
		// build.
		GameObject.scene.Clear();
		coroutines.Clear();
		build();
		loaded = name;
		Console.WriteLine("Loaded " + name);
		Send(GameObject.scene, "Main");
		Send(GameObject.scene, "Start");
	}

	/// <summary>
	/// Calls the message method of that name on each script of the objects, and runs a returned
	/// IEnumerator as a coroutine.
	/// </summary>
	static void Send(IEnumerable<GameObject> objects, string message, params object[] args)
	{
		// Copied first, so objects a message creates neither receive it now nor break the
		// enumeration.
		foreach (MonoBehaviour script in objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
		{
			// Only a public method of that name is found; a script without one is skipped, and a
			// result that isn't an IEnumerator is dropped.
			IEnumerator routine = script.GetType().GetMethod(message)?.Invoke(script, args) as IEnumerator;
			if (routine != null)
			{
				Resume(routine);
			}
		}
	}

	static void Resume(IEnumerator routine)
	{
		// WaitForSeconds(0.5) yielded at time 1.0 becomes due at 1.5, any other yield is due at
		// once, and a finished routine is dropped.
		if (routine.MoveNext())
		{
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			coroutines.Add(new KeyValuePair<IEnumerator, float>(routine, time + (wait == null ? 0 : wait.seconds)));
		}
	}

	static void Menu()
	{
		MenuLevelLock menu = new GameObject("Menu").AddComponent<MenuLevelLock>();
		for (int i = 1; i <= 6; i++)
		{
			foreach (string state in new[] { "Unlocked", "Locked" })
			{
				Wire(menu, "level" + i + state, new GameObject("level" + i + state).AddComponent<GUITexture>());
			}
			Collider button = new GameObject("Level" + i + "Collider").AddComponent<Collider>();
			// Buttons sit at x 100 to 600 and y 100, each 80 wide, so level 2 takes clicks with x
			// from 160 to 240.
			button.center = new Vector3(100 * i, 100, 10);
			button.size = new Vector3(80, 80, 2);
			Wire(menu, "level" + i + "Collider", button.gameObject);
		}
	}

	static void Wire(MenuLevelLock menu, string field, object value)
	{
		typeof(MenuLevelLock).GetField(field).SetValue(menu, value);
	}

	static void Level<T>() where T : MonoBehaviour, new()
	{
		new GameObject("Player").AddComponent<Collider>().gameObject.tag = "Player";
		new GameObject("Box").AddComponent<Collider>();
		GameObject trigger = new GameObject("Trigger");
		trigger.AddComponent<Collider>();
		trigger.AddComponent<T>();
	}
}
