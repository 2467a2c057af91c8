/*
 * Credits popup that sends a parameterless openCredits analytics event on each open.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Analytics;

public class PopupCredits : Popup.PopupMain
{
	public override void OpenThePop()
	{
		base.OpenThePop();
		Analytics.CustomEvent("openCredits", new Dictionary<string, object>());
	}
}
