using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// The engine is one world: every test that runs it is in this collection.
	[CollectionDefinition("World", DisableParallelization = true)]
	public class WorldCollection
	{
	}

	public static class World
	{
		// An empty world on a fresh prefs file, and the game's static state as a new process has it:
		// no singleton instances, no scene before the first.
		public static string Reset()
		{
			foreach (Type type in typeof(GameController).Assembly.GetTypes())
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				{
					if (field.FieldType == type && !field.IsInitOnly && !field.IsLiteral && !type.ContainsGenericParameters)
					{
						field.SetValue(null, null);
					}
				}
			}
			foreach (string scene in new[] { "m_currentScene", "m_previousScene" })
			{
				typeof(GameController).GetField(scene, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, default(GameScene));
			}
			string prefs = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N") + ".json");
			EngineLoop.DataPath = AppContext.BaseDirectory;
			PlayerPrefs.FilePath = prefs;
			EngineLoop.ResetWorld();
			return prefs;
		}

		// As the start program taps: the object's collider centre seen through its camera, down then up,
		// when that point is on the screen.
		public static void Tap(GameObject target)
		{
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
				camera = UnityEngine.Object.FindObjectOfType<tk2dUICamera>().GetComponent<Camera>();
			}
			Vector3 point = camera.WorldToScreenPoint(centre);
			Assert.True(point.x >= 0 && point.x < Screen.width && point.y >= 0 && point.y < Screen.height, target.name + " is not on screen");
			Input.Tap(point);
			EngineLoop.Step();
			EngineLoop.Step();
		}

		// Taps a tile, then its build button for the hero: the hero built.
		public static Superhero Build(string tile, Google2u.SuperheroLibrary.rowIds hero)
		{
			Tap(GameObject.Find(tile));
			EngineLoop.RunSeconds(0.5f);
			Tap(UnityEngine.Object.FindObjectsOfType<HeroBuildButton>().First(b => b.ActorId == hero).gameObject);
			return UnityEngine.Object.FindObjectsOfType<Superhero>().Last();
		}

		// Frames until the condition holds, at most the given seconds of game time.
		public static bool RunUntil(Func<bool> done, float seconds)
		{
			for (int frame = 0; frame < seconds * 60 && !done(); frame++)
			{
				EngineLoop.Step();
			}
			return done();
		}

		// What the game and the stand-ins print, errors included, while the action runs.
		public static string Printed(Action action)
		{
			TextWriter output = Console.Out;
			TextWriter errors = Console.Error;
			StringWriter printed = new StringWriter();
			Console.SetOut(printed);
			Console.SetError(printed);
			try
			{
				action();
			}
			finally
			{
				Console.SetOut(output);
				Console.SetError(errors);
			}
			return printed.ToString();
		}

		// As the start program does: a boot from the first scene, then frames.
		public static void Boot(float seconds)
		{
			EngineLoop.LoadFirstScene("SplashScreen");
			EngineLoop.RunSeconds(seconds);
		}
	}
}
