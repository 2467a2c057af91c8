// The start program's `screen` command: what is on screen, the open popups, the bank and, in
// battle, each actor with its HP.
using System;
using System.Text;
using UnityEngine;

public static class ScreenPrinter
{
	// Inside the view of some enabled camera.
	static bool OnScreen(Vector3 position)
	{
		// The position counts as on screen when any enabled camera maps it inside the pixel
		// rectangle from 0 to Screen.width and 0 to Screen.height, edges included; with no such
		// camera the result is false.
		foreach (Camera camera in UnityEngine.Object.FindObjectsOfType<Camera>())
		{
			Vector3 p = camera.WorldToScreenPoint(position);
			if (camera.enabled && p.x >= 0 && p.x <= Screen.width && p.y >= 0 && p.y <= Screen.height)
			{
				return true;
			}
		}
		return false;
	}

	public static void Print()
	{
		Console.WriteLine("scene: " + Application.loadedLevelName);
		foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<GameObject>())
		{
			Renderer drawn = go.GetComponent<Renderer>();
			// An object is skipped when it is inactive, off every camera, or has a disabled
			// renderer; a tk2dUIItem overrides that last rule, so a button whose renderer is
			// hidden is still listed.
			if (!go.activeInHierarchy || !OnScreen(go.transform.position) || (drawn != null && !drawn.enabled && go.GetComponent<tk2dUIItem>() == null))
			{
				continue;
			}
			StringBuilder line = new StringBuilder();
			tk2dTextMesh text = go.GetComponent<tk2dTextMesh>();
			if (text != null && text.enabled && !string.IsNullOrEmpty(text.text))
			{
				// Newlines are escaped so each object stays on one output line.
				line.Append(" text \"" + text.text.Replace("\n", "\\n") + "\"");
			}
			tk2dBaseSprite sprite = go.GetComponent<tk2dBaseSprite>();
			if (sprite != null && sprite.enabled && sprite.CurrentSprite != null)
			{
				line.Append(" sprite " + sprite.CurrentSprite.name);
			}
			tk2dUIItem item = go.GetComponent<tk2dUIItem>();
			Collider hitArea = go.GetComponent<Collider>();
			// An object is tagged a button only when both its UI item and its collider are
			// enabled.
			if (item != null && item.enabled && hitArea != null && hitArea.enabled)
			{
				line.Append(" [button]");
			}
			// Objects with no text, sprite or button part print nothing.
			if (line.Length > 0)
			{
				Console.WriteLine("  " + go.name + ":" + line);
			}
		}
		foreach (Popup.PopupBase popup in UnityEngine.Object.FindObjectsOfType<Popup.PopupBase>())
		{
			Console.WriteLine("popup: " + popup.name);
		}
		Console.WriteLine("bank: gold " + GameSaveSystem.Instance.BankInfo.GOLD + ", gems " + GameSaveSystem.Instance.BankInfo.GEM);
		foreach (Actor actor in UnityEngine.Object.FindObjectsOfType<Actor>())
		{
			if (actor.stats != null)
			{
				Console.WriteLine("actor: " + actor.name + " HP " + actor.stats.CurrentHP + "/" + actor.stats.MaxHP);
			}
		}
	}
}
