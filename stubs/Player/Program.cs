// Stand-in for the Unity player: loads a scene from the table in Load (which stands in for Unity's
// scene files), pumps frames and feeds the game's scripts the typed input. The commands: README.md.
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Program {

	static readonly List<KeyCode> pendingKeys = new List<KeyCode>();
	static readonly List<Touch> pendingTouches = new List<Touch>();

	public static void Main(string[] args)
	{
		Application.quitting = false;
		Input.heldButtons.Clear();
		pendingKeys.Clear();
		pendingTouches.Clear();
		Load(args.Length > 0 ? args[0] : "Level01");
		string line;
		while (!Application.quitting && (line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0 || words[0].StartsWith("#"))
			{
				continue;
			}
			try
			{
				Run(words);
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e.Message);
			}
		}
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static void Run(string[] w)
	{
		switch (w[0])
		{
		case "load":
			Load(w[1]);
			break;
		case "frame":
			int frames = w.Length > 1 ? int.Parse(w[1]) : 1;
			for (int i = 0; i < frames && !Application.quitting; i++)
			{
				Frame();
			}
			break;
		case "click":
			Vector2 mouse = new Vector2(Number(w[1]), Number(w[2]));
			// Unlike Unity, MouseDown and MouseUp come back to back with no Update between them
			// and no Layout event before either; EndFrame then applies any scene load the click
			// asked for.
			Gui(EventType.MouseDown, mouse);
			Gui(EventType.MouseUp, mouse);
			EndFrame();
			break;
		case "key":
			pendingKeys.Add(Enum.Parse<KeyCode>(w[1]));
			break;
		case "hold":
			Input.heldButtons.Add(w[1]);
			break;
		case "release":
			Input.heldButtons.Remove(w[1]);
			break;
		case "touch":
			pendingTouches.Add(new Touch { fingerId = int.Parse(w[1]), position = new Vector2(Number(w[2]), Screen.height - Number(w[3])), phase = Enum.Parse<TouchPhase>(w[4]), tapCount = w.Length > 5 ? int.Parse(w[5]) : 1 });
			break;
		case "collide":
			Send(Script(w[1]).gameObject, "OnCollisionEnter2D", new Collision2D(new GameObject(w[2]) { tag = w.Length > 3 ? w[3] : "Untagged" }));
			break;
		case "trigger":
			Send(Script(w[1]).gameObject, "OnTriggerEnter2D", new GameObject(w[2]).AddComponent<Collider2D>());
			break;
		case "set":
			string[] target = w[1].Split('.');
			Component script = Script(target[0]);
			FieldInfo field = script.GetType().GetField(target[1]);
			field.SetValue(script, Convert.ChangeType(w[2], field.FieldType, CultureInfo.InvariantCulture));
			break;
		case "stick":
			NibiruListener.StickChanged(w[1] == "left", int.Parse(w[2]), Number(w[3]), Number(w[4]));
			break;
		case "show":
			Show();
			break;
		default:
			Console.WriteLine("unknown command: " + w[0]);
			break;
		}
	}

	static void Load(string scene)
	{
		Application.levelToLoad = null;
		SendAll("OnDestroy");
		GameObject.scene.Clear();
		Type script = typeof(Copter).Assembly.GetType(scene);
		if (Regex.IsMatch(scene, "^Level0([1-9]|10)$"))
		{
			GameObject copter = Add("Copter", typeof(Rigidbody2D), typeof(AudioSource), typeof(Animator), typeof(Copter));
			copter.GetComponent<Copter>().DeadSound = copter.AddComponent<AudioSource>();
			Add("Effects", typeof(SpecialEffectsHelper)).GetComponent<SpecialEffectsHelper>().explosionEffect = new GameObject("Effect");
			Add("Hint", typeof(Destroy));
		}
		else if (scene == "WinScreen" || scene == "DeadScreen")
		{
			Add(scene, scene == "WinScreen" ? typeof(WinScript) : typeof(DeadScript));
		}
		else if (script != null && script.IsSubclassOf(typeof(MonoBehaviour)))
		{
			Add(scene, typeof(Rigidbody2D), script);
		}
		else
		{
			Console.WriteLine("Loaded scene " + scene + ": empty, its scene and script are not among the sources");
			return;
		}
		Console.WriteLine("Loaded scene " + scene);
		SendAll("Awake");
		SendAll("Start");
	}

	static GameObject Add(string name, params Type[] components)
	{
		GameObject gameObject = new GameObject(name);
		foreach (Type component in components)
		{
			gameObject.AddComponent(component);
		}
		GameObject.scene.Add(gameObject);
		return gameObject;
	}

	static Component Script(string name)
	{
		foreach (GameObject gameObject in GameObject.scene)
		{
			foreach (Component component in gameObject.components)
			{
				if (component.GetType().Name == name)
				{
					return component;
				}
			}
		}
		throw new ArgumentException("no object in the scene holds " + name);
	}

	static void Frame()
	{
		Input.keysDown = pendingKeys.ToArray();
		Input.touches = pendingTouches.ToArray();
		pendingKeys.Clear();
		pendingTouches.Clear();
		// FixedUpdate runs exactly once per frame here, just before Update, while Unity runs it on
		// a fixed timestep, so zero or several times in one frame.
		SendAll("FixedUpdate");
		SendAll("Update");
		// OnGUI gets only this Repaint event each frame, whereas Unity also sends a Layout event
		// ahead of every other GUI event.
		Gui(EventType.Repaint, new Vector2());
		Input.keysDown = new KeyCode[0];
		Input.touches = new Touch[0];
		EndFrame();
	}

	static void Gui(EventType type, Vector2 mouse)
	{
		GUI.drawn.Clear();
		Event.current = new Event { type = type, mousePosition = mouse };
		SendAll("OnGUI");
	}

	static void EndFrame()
	{
		GameObject.scene.RemoveAll(gameObject => gameObject.destroyed);
		if (Application.levelToLoad != null)
		{
			Load(Application.levelToLoad);
		}
	}

	static void SendAll(string message)
	{
		foreach (GameObject gameObject in GameObject.scene.ToArray())
		{
			Send(gameObject, message);
		}
	}

	// Calls the message on each script of the object, private or not, as Unity does; an exception
	// in a script is printed and the rest go on.
	static void Send(GameObject gameObject, string message, params object[] args)
	{
		foreach (Component component in gameObject.components.ToArray())
		{
			MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (component is MonoBehaviour && method != null)
			{
				try
				{
					method.Invoke(component, args);
				}
				catch (TargetInvocationException e)
				{
					Console.WriteLine("exception in " + component.GetType().Name + "." + message + ": " + e.InnerException.Message);
				}
			}
		}
	}

	static void Show()
	{
		foreach (string item in GUI.drawn)
		{
			Console.WriteLine(item);
		}
		foreach (GameObject gameObject in GameObject.scene)
		{
			string line = "object " + gameObject.name;
			Rigidbody2D body = gameObject.GetComponent<Rigidbody2D>();
			if (body != null)
			{
				line += " velocity " + body.velocity + " gravityScale " + Vector2.Number(body.gravityScale);
			}
			line += " eulerAngles " + gameObject.transform.eulerAngles;
			foreach (Component component in gameObject.components)
			{
				if (component is AudioSource audio)
				{
					line += " | AudioSource enabled " + audio.enabled + " mute " + audio.mute + " volume " + Vector2.Number(audio.volume);
				}
			}
			Console.WriteLine(line);
		}
	}
}
