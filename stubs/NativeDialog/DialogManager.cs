// Stand-in for the native dialog plug-in (DialogManager): prints the dialog; the player answers it (the start program's `answer yes|no`, a test's call).
using System;
using UnityEngine;

public class DialogManager
{
	static DialogManager instance;

	string decideLabel;
	string cancelLabel;
	string closeLabel;
	Action<bool> callback;

	static DialogManager()
	{
		EngineLoop.WorldReset += () => instance = null;
	}

	public static DialogManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new DialogManager();
			}
			return instance;
		}
	}

	/// <summary>For the start program and tests: whether a dialog waits for an answer.</summary>
	public bool IsOpen
	{
		get { return callback != null; }
	}

	public void SetLabel(string decide, string cancel, string close)
	{
		decideLabel = decide;
		cancelLabel = cancel;
		closeLabel = close;
	}

	public void ShowSelectDialog(string title, string message, Action<bool> callback)
	{
		this.callback = callback;
		Console.WriteLine("Dialog: " + title + " - " + message + " [yes/no]");
	}

	/// <summary>For the start program and tests: answers the open dialog (yes = its decide button).</summary>
	public void Answer(bool yes)
	{
		Action<bool> answered = callback;
		callback = null;
		Console.WriteLine("Dialog: answered " + (yes ? decideLabel : cancelLabel));
		answered(yes);
	}
}
