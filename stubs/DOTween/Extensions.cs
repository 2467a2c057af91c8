// Stand-in for DOTween (DG.Tweening): the chained settings and callbacks, and the shortcuts on transforms, components and audio sources.
using System;
using UnityEngine;
using DG.Tweening;

// The chained settings live outside DG.Tweening: scripts that name DG.Tweening.DOTween in full, with no
// using, chain them too (SpriteOnHitController, SpriteOnActivateController, SpriteOnDetectController).
public static class TweenSettingsExtensions
{
	public static T SetEase<T>(this T t, Ease ease) where T : Tween
	{
		t.ease = ease;
		return t;
	}

	// loops -1 is endless.
	public static T SetLoops<T>(this T t, int loops) where T : Tween
	{
		t.loops = loops == 0 ? 1 : loops;
		return t;
	}

	public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
	{
		t.loopType = loopType;
		return t.SetLoops(loops);
	}

	public static T SetDelay<T>(this T t, float delay) where T : Tween
	{
		t.delay = delay;
		return t;
	}

	// true: the tween runs on unscaled time (goes on while the time scale is 0).
	public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween
	{
		t.isIndependentUpdate = isIndependentUpdate;
		return t;
	}

	public static T SetId<T>(this T t, object id) where T : Tween
	{
		t.id = id;
		return t;
	}

	public static T SetTarget<T>(this T t, object target) where T : Tween
	{
		t.target = target;
		return t;
	}

	// Takes the id, ease, loops, delay, update mode and callbacks of asTween (the target stays the shortcut's own).
	public static T SetAs<T>(this T t, Tween asTween) where T : Tween
	{
		t.id = asTween.id;
		t.ease = asTween.ease;
		t.loops = asTween.loops;
		t.loopType = asTween.loopType;
		t.delay = asTween.delay;
		t.isIndependentUpdate = asTween.isIndependentUpdate;
		t.onStart = asTween.onStart;
		t.onUpdate = asTween.onUpdate;
		t.onStepComplete = asTween.onStepComplete;
		t.onComplete = asTween.onComplete;
		return t;
	}

	// Plays from the given end value back to the value found when the tween starts.
	public static T From<T>(this T t) where T : Tweener
	{
		t.isFrom = true;
		return t;
	}

	public static T OnStart<T>(this T t, TweenCallback action) where T : Tween
	{
		t.onStart = action;
		return t;
	}

	public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween
	{
		t.onUpdate = action;
		return t;
	}

	public static T OnStepComplete<T>(this T t, TweenCallback action) where T : Tween
	{
		t.onStepComplete = action;
		return t;
	}

	public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
	{
		t.onComplete = action;
		return t;
	}
}

namespace DG.Tweening
{
	public static class ShortcutExtensions
	{
		static Tweener WithTarget(Tweener t, object target)
		{
			t.target = target;
			return t;
		}

		static Vector3 Snap(Vector3 v, bool snapping)
		{
			return snapping ? new Vector3((float)Math.Round(v.x), (float)Math.Round(v.y), (float)Math.Round(v.z)) : v;
		}

		public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			return WithTarget(DOTween.To(() => target.position, x => target.position = Snap(x, snapping), endValue, duration), target);
		}

		public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			return WithTarget(DOTween.To(() => target.localPosition, x => target.localPosition = Snap(x, snapping), endValue, duration), target);
		}

		public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
		{
			return WithTarget(DOTween.To(() => target.localScale, x => target.localScale = x, endValue, duration), target);
		}

		public static Tweener DOScale(this Transform target, float endValue, float duration)
		{
			return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
		}

		// Shakes the local position around where it stands when the shake starts, and ends there.
		public static Tweener DOShakePosition(this Transform target, float duration, float strength = 1f, int vibrato = 10, float randomness = 90f, bool snapping = false, bool fadeOut = true)
		{
			ShakeTweener t = new ShakeTweener();
			t.transform = target;
			t.target = target;
			t.duration = duration;
			t.strength = strength;
			t.vibrato = vibrato;
			t.randomness = randomness;
			t.snapping = snapping;
			t.fadeOut = fadeOut;
			t.ease = Ease.Linear;
			DOTween.Add(t);
			return t;
		}

		// Kills the tweens whose target is this component (a transform's shortcuts, an audio source's fades).
		public static int DOKill(this Component target, bool complete = false)
		{
			return DOTween.Kill(target, complete);
		}

		public static Tweener DOFade(this AudioSource target, float endValue, float duration)
		{
			return WithTarget(DOTween.To(() => target.volume, x => target.volume = x, Math.Clamp(endValue, 0f, 1f), duration), target);
		}

		public static Tweener DOPitch(this AudioSource target, float endValue, float duration)
		{
			return WithTarget(DOTween.To(() => target.pitch, x => target.pitch = x, endValue, duration), target);
		}
	}
}
