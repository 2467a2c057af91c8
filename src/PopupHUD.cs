/*
 * Shows a short-lived text or sprite at a position, which settles from a larger scale and then
 * drifts in a chosen direction while fading out. CreatePopupHUD takes an instance from the object
 * pool. Awake attaches it to the UI camera once, and OnEnable resets both visuals and hides them
 * each time the instance is reused. A Pop method sets up one visual, builds a DOTween sequence
 * from its current scale and color, and shows it. When that sequence completes, OnPopCompleted
 * returns the object to the pool.
 */
using UnityEngine;
using DG.Tweening;

public class PopupHUD : MonoBehaviourEx
{
    public tk2dTextMesh textMesh;
    public tk2dSprite sprite;

    /// <summary>
    /// Holds the sequence most recently started by TweenHUD; OnDestroy kills it so its tweens stop
    /// writing to this object's components.
    /// </summary>
    Sequence currentSequence;

	/// <summary>
	/// Used only by the text path; the sprite path pops from a fixed scale of 2 instead.
	/// </summary>
	private const float POP_EFFECT_SCALE_MULTIPLIER = 1.5f;
	private const float POP_EFFECT_DURATION = 0.2f;

    /// <summary>
    /// Offset in local units for straight directions; each diagonal uses half of it on both axes.
    /// </summary>
    public float tweenDistance = 1f;
	
	/// <summary>
	/// Returns the PopupHUD component of a pooled object looked up by name; callers then call one
	/// of the Pop methods on it.
	/// </summary>
	public static PopupHUD CreatePopupHUD()
	{
		var go = ObjectPoolManager.Instance.GetObjectByName<GameObject>("PopupHUD", true);
		return go.GetComponent<PopupHUD>();
	}

    /// <summary>
    /// Awake runs once per instance, so the UI camera parent and local z of 5 carry over across
    /// pool reuse.
    /// </summary>
    void Awake()
    {
        TransformEx.SetTransformParent(transform, CameraController.UICamera.transform);
        TransformEx.SetLocalZ(transform, 5f);
    }

    /// <summary>
    /// Runs on every reactivation from the pool and undoes what the last tween left behind: the
    /// child offset, the scale, and the color, whose alpha ended at 0. Both renderers are hidden so
    /// only the visual a Pop call enables appears.
    /// </summary>
    void OnEnable()
    {
        textMesh.transform.localPosition = Vector3.zero;
        textMesh.scale = Vector3.one;
        textMesh.color = Color.white;
        textMesh.GetComponent<Renderer>().enabled = false;
        
        sprite.transform.localPosition = Vector3.zero;
        sprite.scale = Vector3.one;
        sprite.color = Color.white;
        sprite.GetComponent<Renderer>().enabled = false;
    }

    void OnDestroy()
    {
        DOTween.Kill(currentSequence);
    }

    public void PopText(Vector3 location, string text, TweenDirection direction, float duration, float size, bool showPopEffect)
    {
		PopText(location, text, direction, duration, size, showPopEffect, Color.white);
    }

	public void PopText(Vector3 location, string text, TweenDirection direction, float duration, float size, bool showPopEffect, Color color)
	{
		// Only x and y come from location, so the current z is kept; PopSprite instead assigns the
		// whole position.
		transform.SetXY(location.x, location.y);
		Utils.Settk2dTextMesh(textMesh, text);
		textMesh.color = color;
		textMesh.scale = new Vector2(size, size);
		
		// TweenHUD reads the color and scale set just above as its start values, so they must be
		// assigned before it runs.
		TweenHUD(textMesh, direction, duration, showPopEffect);		
		textMesh.GetComponent<Renderer>().enabled = true;
	}

    
    /// <summary>
    /// The sequence is an optional 0.2 s pop, then a move and fade that run together for duration.
    /// For example, duration 1 with the pop effect lasts 1.2 s before OnPopCompleted fires.
    /// </summary>
    private void TweenHUD(tk2dTextMesh target, TweenDirection direction, float duration, bool showPopEffect)
    {
        Sequence deploySequence = DOTween.Sequence();
        deploySequence.OnComplete(OnPopCompleted);        

        if (showPopEffect)
        {
			// From() starts the tween at the target value and eases back to the current scale;
			// size 2 starts at 3 and settles at 2.
			var appendTween =
				DOTween.To(()
				           => target.scale,
				           x => target.scale = x,
				           target.scale * POP_EFFECT_SCALE_MULTIPLIER,
				           POP_EFFECT_DURATION)
					.SetEase(Ease.OutBack)
					.From();
			
            deploySequence.Append(appendTween);
        }

        var nextPosition = GetTweenPosition(direction);
        var colorFadeTarget = target.color;
        colorFadeTarget.a = 0;

        // Append places the move after the pop, and Join runs the alpha fade over the same
        // interval as the move.
        deploySequence.Append(target.transform.DOLocalMove(nextPosition, duration));
        deploySequence.Join(DOTween.To(()
                                       => target.color,
                                       x => target.color = x,
                                       colorFadeTarget,
                                       duration));

        deploySequence.Play();
        // Overwritten on every pop, so only the latest sequence is killed in OnDestroy.
        currentSequence = deploySequence;
    }

    public void PopSprite(Vector3 location, string spriteName, TweenDirection direction, float duration, float size, bool showPopEffect)
    {
		PopSprite(location, spriteName, direction, duration, size, showPopEffect, Color.white);
    }
	
	public void PopSprite(Vector3 location, string spriteName, TweenDirection direction, float duration, float size, bool showPopEffect, Color color)
	{
		// Assigns the full world position including z, unlike PopText.
		transform.position = location;
		sprite.SetSprite(spriteName);
		sprite.color = color;
		sprite.scale = new Vector2(size, size);
		
		TweenHUD(sprite, direction, duration, showPopEffect);
		sprite.GetComponent<Renderer>().enabled = true;
	}
    
    private void TweenHUD(tk2dSprite target, TweenDirection direction, float duration, bool showPopEffect)
    {
        Sequence deploySequence = DOTween.Sequence();
        deploySequence.OnComplete(OnPopCompleted);        

        if (showPopEffect)
        {
            // The start scale is an absolute 2, not a multiple of size; size 0.5 starts at 2 and
            // shrinks to 0.5.
            deploySequence.Append(DOTween.To(()
                                             => target.scale,
                                             x => target.scale = x,
                                             Vector3.one * 2f,
                                             POP_EFFECT_DURATION).SetEase(Ease.OutBack).From());
        }

        var nextPosition = GetTweenPosition(direction);
        var colorFadeTarget = target.color;
        colorFadeTarget.a = 0;

        deploySequence.Append(target.transform.DOLocalMove(nextPosition, duration));
        deploySequence.Join(DOTween.To(()
                                       => target.color,
                                       x => target.color = x,
                                       colorFadeTarget,
                                       duration));

        deploySequence.Play();
        currentSequence = deploySequence;
    }

    /// <summary>
    /// Returns the local end point of the child's move, which starts at zero after OnEnable. With
    /// tweenDistance 1, UpRight gives (0.5, 0.5). Center and any unlisted direction return zero, so
    /// the visual fades in place.
    /// </summary>
    Vector3 GetTweenPosition(TweenDirection direction)
    {
        Vector3 position = Vector3.zero;
        switch (direction)
        {
			case TweenDirection.Center:
				break;
            case TweenDirection.Up:
                position.y = tweenDistance;
                break;
            case TweenDirection.Down:
                position.y = -tweenDistance;
                break;
            case TweenDirection.Left:
                position.x = -tweenDistance;
                break;
            case TweenDirection.Right:
                position.x = tweenDistance;
                break;
            case TweenDirection.UpLeft:
                position.x = -tweenDistance / 2f;
                position.y = tweenDistance / 2f;
                break;
            case TweenDirection.UpRight:
                position.x = tweenDistance / 2f;
                position.y = tweenDistance / 2f;
                break;
            case TweenDirection.DownLeft:
                position.x = -tweenDistance / 2f;
                position.y = -tweenDistance / 2f;
                break;
            case TweenDirection.DownRight:
                position.x = tweenDistance / 2f;
                position.y = -tweenDistance / 2f;
                break;
        }
        return position;
    }

    /// <summary>
    /// Returns the object to the pool with no delay; the next reuse goes through OnEnable, which
    /// resets the visuals.
    /// </summary>
    void OnPopCompleted()
    {
        ObjectPoolManager.Instance.RemoveObject(this.gameObject, 0f);
    }
}
