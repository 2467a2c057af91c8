// Stand-in for 2D Toolkit (tk2d): UI cameras, UI items pressed by touches on their colliders, scrollable areas.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>A camera whose touches reach the UI items (through their 3D colliders on the layers of raycastLayerMask).</summary>
public class tk2dUICamera : MonoBehaviour
{
	internal static readonly List<tk2dUICamera> s_active = new List<tk2dUICamera>();

	public int raycastLayerMask = -1;

	static tk2dUICamera()
	{
		tk2dUIInput.Hook();
	}

	void OnEnable()
	{
		s_active.Remove(this);
		s_active.Add(this);
	}

	void OnDisable()
	{
		s_active.Remove(this);
	}
}

/// <summary>
/// Each frame (EngineLoop.UIUpdate) turns the touches of Input into down, up and click on the topmost UI item:
/// the nearest enabled 3D collider hit by the touch's ray through a UI camera (ties: the one created last).
/// A collider without an enabled tk2dUIItem takes the touch and raises nothing (an input blocker).
/// </summary>
internal static class tk2dUIInput
{
	private static readonly Dictionary<int, tk2dUIItem> s_pressed = new Dictionary<int, tk2dUIItem>();
	private static bool s_hooked;

	internal static void Hook()
	{
		if (s_hooked)
		{
			return;
		}
		s_hooked = true;
		EngineLoop.UIUpdate += Dispatch;
		EngineLoop.WorldReset += () =>
		{
			s_pressed.Clear();
			tk2dUICamera.s_active.Clear();
		};
	}

	private static void Dispatch()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began)
			{
				tk2dUIItem item = ItemAt(touch.position);
				s_pressed[touch.fingerId] = item;
				if (item != null)
				{
					item.RaiseDown();
				}
			}
			else if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
			{
				tk2dUIItem item;
				s_pressed.TryGetValue(touch.fingerId, out item);
				s_pressed.Remove(touch.fingerId);
				if (item != null)
				{
					item.RaiseUp();
					if (touch.phase == TouchPhase.Ended && ItemAt(touch.position) == item)
					{
						item.RaiseClick();
					}
				}
			}
		}
	}

	/// <summary>The enabled UI item under a screen point, or null when nothing or a blocker is there.</summary>
	internal static tk2dUIItem ItemAt(Vector2 screenPos)
	{
		Collider best = null;
		float bestDistance = float.MaxValue;
		Collider[] colliders = UnityEngine.Object.FindObjectsOfType<Collider>();
		foreach (tk2dUICamera uiCamera in ActiveCameras())
		{
			Camera cam = uiCamera.GetComponent<Camera>();
			if (cam == null)
			{
				continue;
			}
			Ray ray = cam.ScreenPointToRay(new Vector3(screenPos.x, screenPos.y, 0f));
			foreach (Collider c in colliders)
			{
				float distance;
				if (!c.enabled || (uiCamera.raycastLayerMask & (1 << c.gameObject.layer)) == 0 || !c.bounds.IntersectRay(ray, out distance))
				{
					continue;
				}
				// Later objects come later in the list: on a tie the one created last wins.
				if (distance <= bestDistance + 1e-5f)
				{
					best = c;
					bestDistance = Math.Min(distance, bestDistance);
				}
			}
		}
		tk2dUIItem item = best != null ? best.GetComponent<tk2dUIItem>() : null;
		return item != null && item.enabled ? item : null;
	}

	private static List<tk2dUICamera> ActiveCameras()
	{
		tk2dUICamera.s_active.RemoveAll(c => c == null);
		return tk2dUICamera.s_active.FindAll(c => c.isActiveAndEnabled);
	}
}

/// <summary>
/// A button: down, up and click events, and the same as messages to sendMessageTarget (with the item as argument).
/// </summary>
public class tk2dUIItem : MonoBehaviour
{
	public GameObject sendMessageTarget;
	public string SendMessageOnDownMethodName = "";
	public string SendMessageOnUpMethodName = "";
	public string SendMessageOnClickMethodName = "";

	public event Action OnDown;
	public event Action OnUp;
	public event Action OnClick;
	public event Action<tk2dUIItem> OnDownUIItem;
	public event Action<tk2dUIItem> OnUpUIItem;
	public event Action<tk2dUIItem> OnClickUIItem;

	static tk2dUIItem()
	{
		tk2dUIInput.Hook();
	}

	/// <summary>A tap on this item as a touch would give it: down, up, click.</summary>
	public void SimulateClick()
	{
		RaiseDown();
		RaiseUp();
		RaiseClick();
	}

	internal void RaiseDown()
	{
		if (OnDown != null)
		{
			OnDown();
		}
		if (OnDownUIItem != null)
		{
			OnDownUIItem(this);
		}
		Send(SendMessageOnDownMethodName);
	}

	internal void RaiseUp()
	{
		if (OnUp != null)
		{
			OnUp();
		}
		if (OnUpUIItem != null)
		{
			OnUpUIItem(this);
		}
		Send(SendMessageOnUpMethodName);
	}

	internal void RaiseClick()
	{
		if (OnClick != null)
		{
			OnClick();
		}
		if (OnClickUIItem != null)
		{
			OnClickUIItem(this);
		}
		Send(SendMessageOnClickMethodName);
	}

	private void Send(string methodName)
	{
		if (sendMessageTarget != null && !string.IsNullOrEmpty(methodName))
		{
			sendMessageTarget.SendMessage(methodName, this, SendMessageOptions.DontRequireReceiver);
		}
	}
}

/// <summary>Plays the button sounds of its item (sound is state only: nothing to do).</summary>
public class tk2dUISoundItem : MonoBehaviour
{
}

/// <summary>Scales its item on press (a look only: nothing to do).</summary>
public class tk2dUITweenItem : MonoBehaviour
{
}

/// <summary>
/// A list shown through a window: Value (0..1) moves contentContainer along the scroll axis over the part of
/// ContentLength that does not fit in VisibleAreaLength.
/// </summary>
public class tk2dUIScrollableArea : MonoBehaviour
{
	public enum Axes
	{
		XAxis,
		YAxis
	}

	public GameObject contentContainer;
	public Axes scrollAxes = Axes.XAxis;
	public tk2dUIScrollbar scrollBar;
	[SerializeField] private float contentLength;
	[SerializeField] private float visibleAreaLength = 1f;
	[SerializeField] private float percent;

	public event Action<tk2dUIScrollableArea> OnScroll;

	public float ContentLength
	{
		get { return contentLength; }
		set
		{
			contentLength = value;
			MoveContent();
		}
	}

	public float VisibleAreaLength
	{
		get { return visibleAreaLength; }
		set
		{
			visibleAreaLength = value;
			MoveContent();
		}
	}

	/// <summary>Setting it moves the content and raises OnScroll.</summary>
	public float Value
	{
		get { return percent; }
		set
		{
			SetScrollPercentWithoutEvent(value);
			if (OnScroll != null)
			{
				OnScroll(this);
			}
		}
	}

	public void SetScrollPercentWithoutEvent(float value)
	{
		percent = Math.Clamp(value, 0f, 1f);
		MoveContent();
	}

	/// <summary>The extent along the scroll axis of the sprites under contentContainer, in its local units.</summary>
	public float MeasureContentLength()
	{
		if (contentContainer == null)
		{
			return 0f;
		}
		Transform container = contentContainer.transform;
		float min = float.MaxValue;
		float max = float.MinValue;
		foreach (tk2dBaseSprite sprite in contentContainer.GetComponentsInChildren<tk2dBaseSprite>())
		{
			Vector3 half = sprite.GetBounds().extents;
			for (int corner = -1; corner <= 1; corner += 2)
			{
				Vector3 world = sprite.transform.TransformPoint(new Vector3(corner * half.x, corner * half.y, 0f));
				Vector3 local = container.InverseTransformPoint(world);
				float v = scrollAxes == Axes.XAxis ? local.x : local.y;
				min = Math.Min(min, v);
				max = Math.Max(max, v);
			}
		}
		return max > min ? max - min : 0f;
	}

	void OnEnable()
	{
		if (scrollBar != null)
		{
			scrollBar.OnStep += ScrollByStep;
		}
	}

	void OnDisable()
	{
		if (scrollBar != null)
		{
			scrollBar.OnStep -= ScrollByStep;
		}
	}

	// A scroll bar button: moves the content by buttonUpDownScrollDistance (content units) back (-1) or on (+1).
	private void ScrollByStep(int direction)
	{
		float range = contentLength - visibleAreaLength;
		if (range > 0f)
		{
			Value = percent + direction * scrollBar.buttonUpDownScrollDistance / range;
		}
	}

	private void MoveContent()
	{
		if (contentContainer == null)
		{
			return;
		}
		float offset = percent * Math.Max(0f, contentLength - visibleAreaLength);
		Vector3 p = contentContainer.transform.localPosition;
		if (scrollAxes == Axes.XAxis)
		{
			p.x = -offset;
		}
		else
		{
			p.y = offset;
		}
		contentContainer.transform.localPosition = p;
	}
}

/// <summary>
/// The scroll bar of a scrollable area (its scrollBar): a click on upButton scrolls the area back, on downButton
/// forward, by buttonUpDownScrollDistance in the area's content units.
/// </summary>
public class tk2dUIScrollbar : MonoBehaviour
{
	public tk2dUIItem upButton;
	public tk2dUIItem downButton;
	public float buttonUpDownScrollDistance = 1f;

	internal event Action<int> OnStep;

	void OnEnable()
	{
		if (upButton != null)
		{
			upButton.OnClick += ScrollUpFixed;
		}
		if (downButton != null)
		{
			downButton.OnClick += ScrollDownFixed;
		}
	}

	void OnDisable()
	{
		if (upButton != null)
		{
			upButton.OnClick -= ScrollUpFixed;
		}
		if (downButton != null)
		{
			downButton.OnClick -= ScrollDownFixed;
		}
	}

	private void ScrollUpFixed()
	{
		if (OnStep != null)
		{
			OnStep(-1);
		}
	}

	private void ScrollDownFixed()
	{
		if (OnStep != null)
		{
			OnStep(1);
		}
	}
}
