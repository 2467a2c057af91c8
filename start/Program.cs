// The start program: does the engine player's part for the game. It sets the screen and the prefs
// file, loads the first scene and runs the frame loop, taking one command a line from standard input.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		string prefs = "prefs.json";
		for (int i = 0; i + 1 < args.Length; i++)
		{
			if (args[i] == "--prefs")
			{
				prefs = args[i + 1];
			}
		}
		Screen.SetSize(1280, 720);
		PlayerPrefs.FilePath = Path.GetFullPath(prefs);
		EngineLoop.LoadFirstScene("SplashScreen");

		string line;
		while (!EngineLoop.QuitRequested && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
			{
				continue;
			}
			Console.WriteLine("> " + line.Trim());
			string arg = words.Length > 1 ? words[1].Trim() : "";
			switch (words[0])
			{
				case "wait":
					EngineLoop.RunSeconds(float.Parse(arg, CultureInfo.InvariantCulture));
					break;
				case "tap":
					Tap(arg);
					break;
				case "key":
					if (arg == "escape")
					{
						Input.PressKey(KeyCode.Escape);
						EngineLoop.Step();
					}
					break;
				case "answer":
					if (!DialogManager.Instance.IsOpen)
					{
						Console.WriteLine("no dialog is open");
						break;
					}
					DialogManager.Instance.Answer(arg == "yes");
					EngineLoop.Step();
					break;
				case "screen":
					ScreenPrinter.Print();
					break;
				case "quit":
					EngineLoop.QuitRequested = true;
					break;
				default:
					Console.WriteLine("unknown command: " + words[0]);
					break;
			}
		}
		PlayerPrefs.Save();
		Console.WriteLine("Quit");
		return 0;
	}

	// Touches the screen where the active object is: its collider's centre seen through its camera,
	// when that point is on the screen.
	// NAME#N names the N-th active object of that name (in creation order), for clones of one prefab.
	static void Tap(string name)
	{
		GameObject target = GameObject.Find(name);
		int hash = name.LastIndexOf('#');
		int nth;
		if (hash > 0 && int.TryParse(name.Substring(hash + 1), out nth))
		{
			target = null;
			string plain = name.Substring(0, hash);
			foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<GameObject>())
			{
				if (go.name == plain && go.activeInHierarchy && --nth == 0)
				{
					target = go;
					break;
				}
			}
		}
		if (target == null)
		{
			Console.WriteLine("no active object named " + name);
			return;
		}
		Vector3 centre = target.transform.position;
		Collider box = target.GetComponent<Collider>();
		BoxCollider2D box2D = target.GetComponent<BoxCollider2D>();
		if (box != null)
		{
			centre = box.bounds.center;
		}
		else if (box2D != null)
		{
			centre = target.transform.TransformPoint(box2D.offset);
		}
		Camera camera = Camera.main;
		if (target.GetComponent<tk2dUIItem>() != null || camera == null)
		{
			tk2dUICamera uiCamera = UnityEngine.Object.FindObjectOfType<tk2dUICamera>();
			if (uiCamera != null)
			{
				camera = uiCamera.GetComponent<Camera>();
			}
		}
		Vector3 point = camera.WorldToScreenPoint(centre);
		if (point.x < 0 || point.x >= Screen.width || point.y < 0 || point.y >= Screen.height)
		{
			Console.WriteLine(name + " is not on screen");
			return;
		}
		Input.Tap(point);
		EngineLoop.Step();
		EngineLoop.Step();
	}
}
