/*
 * Turns press, release and click callbacks from this object's tk2dUIItem into position-carrying
 * events that other code subscribes to by type. The down and up handlers record screen positions,
 * and the click handler uses them to reject drags. Initialize must run before any input arrives,
 * and Clean detaches the same handlers.
 */
using UnityEngine;

public class InputController : MonoSingleton<InputController>
{
    public enum InputEventType
    {
        Click = 0,
        Down,
        Up
    }

    public delegate void OnInputEvent(Vector3 tapPosition);

    public Vector3 LastTapPosition { get; private set; }
    public Vector3 LastReleasePosition { get; private set; }
    public Vector3 LastPressPosition { get; private set; }

    private event OnInputEvent onClickEvent;
    private event OnInputEvent onDownEvent;
    private event OnInputEvent onUpEvent;

    private tk2dUIItem inputTrigger;

    /// <summary>
    /// This is the maximum press-to-release distance, in screen pixels, for a click to count.
    /// </summary>
    protected float m_deltaMoveDistance = 20f;

    public void Initialize()
    {
        inputTrigger = GetComponent<tk2dUIItem>();

        inputTrigger.OnClick += OnClick;
        inputTrigger.OnDown += OnDown;
        inputTrigger.OnUp += OnUp;
    }

    public void Clean()
    {
        inputTrigger.OnClick -= OnClick;
        inputTrigger.OnDown -= OnDown;
        inputTrigger.OnUp -= OnUp;
    }

    /// <summary>
    /// Removing first means a handler added twice is still registered only once, because removing a
    /// delegate that is not subscribed does nothing.
    /// </summary>
    public void AddEvent(InputEventType inputType, OnInputEvent newEvent)
    {
        HandleEvent(inputType, newEvent, false);
        HandleEvent(inputType, newEvent, true);
    }

    public void RemoveEvent(InputEventType inputType, OnInputEvent newEvent)
    {
        HandleEvent(inputType, newEvent, false);
    }

    private void HandleEvent(InputEventType inputType, OnInputEvent newEvent, bool isAddEvent)
    {
        switch (inputType)
        {
            case InputEventType.Click:
                {
                    if (isAddEvent)
                    {
                        onClickEvent += newEvent;
                    }
                    else
                    {
                        onClickEvent -= newEvent;
                    }
                }
                break;

            case InputEventType.Down:
                {
                    if (isAddEvent)
                    {
                        onDownEvent += newEvent;
                    }
                    else
                    {
                        onDownEvent -= newEvent;
                    }
                }
                break;

            case InputEventType.Up:
                {
                    if (isAddEvent)
                    {
                        onUpEvent += newEvent;
                    }
                    else
                    {
                        onUpEvent -= newEvent;
                    }
                }
                break;
        }
    }

    private void OnClick()
    {
        LastTapPosition = GetInputPosition();

        if (onClickEvent != null)
        {
            // The check uses the positions stored by the most recent OnDown and OnUp. Converting
            // to Vector2 drops z. For example, a press at (100,100) and a release at (110,115) are
            // about 18 pixels apart, so the click fires.
            float distance = Vector2.Distance(LastPressPosition, LastReleasePosition);
            if (distance < m_deltaMoveDistance)
            {
                onClickEvent(LastTapPosition);
            }
        }
    }

    private void OnDown()
    {
        LastPressPosition = GetInputPosition();

        if (onDownEvent != null)
        {
            onDownEvent(LastPressPosition);
        }

    }

    private void OnUp()
    {
        LastReleasePosition = GetInputPosition();

        if (onUpEvent != null)
        {
            onUpEvent(LastReleasePosition);
        }
    }

    /// <summary>
    /// Only the first touch is read. With no touch, the position is zero, so mouse input records
    /// (0,0,0), which always passes the click distance test.
    /// </summary>
    private Vector3 GetInputPosition()
    {
        if (Input.touchCount > 0)
        {
            return Input.GetTouch(0).position;
        }
        return Vector3.zero; 
    }

    /// <summary>
    /// Casts a ray from the main camera through the screen point, up to 100 units long, and tests
    /// only against the named layer's bit.
    /// </summary>
    public static RaycastHit2D CheckIntersectWithLayer(Vector3 tapPosition, string layerName)
    {
        return Physics2D.GetRayIntersection(UnityEngine.Camera.main.ScreenPointToRay(tapPosition), 100, 1 << LayerMask.NameToLayer(layerName));
    }
}
