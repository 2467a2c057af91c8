// Stand-in for DOTween (DG.Tweening): the DOTween entry point, the registry of running tweens and the delegates.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening.Core
{
	public delegate T DOGetter<out T>();
	public delegate void DOSetter<in T>(T pNewValue);
}

namespace DG.Tweening.Plugins.Options
{
	public class NoOptions
	{
	}
}

namespace DG.Tweening
{
	using DG.Tweening.Core;

	public delegate void TweenCallback();

	public enum LoopType
	{
		Restart,
		Yoyo,
		Incremental
	}

	public static class DOTween
	{
		static readonly List<Tween> tweens = new List<Tween>();

		static DOTween()
		{
			EngineLoop.TweenUpdate += Update;
			EngineLoop.WorldReset += Clear;
		}

		internal static void Add(Tween t)
		{
			tweens.Add(t);
		}

		// Runs once a frame after Update and the coroutines: advances every root tween (sequence children are
		// advanced by their sequence). Tweens made during this pass start on the next one.
		static void Update()
		{
			Tween[] snapshot = tweens.ToArray();
			foreach (Tween t in snapshot)
			{
				if (!t.active || t.parent != null)
				{
					continue;
				}
				if (t.target is UnityEngine.Object o && o == null)
				{
					t.Kill();
					continue;
				}
				if (!t.playing)
				{
					continue;
				}
				float dt = t.isIndependentUpdate ? Time.unscaledDeltaTime : Time.deltaTime;
				try
				{
					t.Goto(t.position + dt);
				}
				catch (Exception e)
				{
					// A getter or setter that fails (its object is gone) kills the tween, like the plug-in's safe mode.
					Debug.LogWarning("DOTween: a tween's getter or setter failed, the tween is killed > " + e.Message);
					t.Kill();
					continue;
				}
				if (t.isComplete)
				{
					t.Kill();
				}
			}
			tweens.RemoveAll(t => !t.active || t.parent != null);
		}

		static void Clear()
		{
			foreach (Tween t in tweens)
			{
				t.active = false;
			}
			tweens.Clear();
		}

		static Tweener Make<T>(DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration, Func<T, T, float, T> lerp)
		{
			ValueTweener<T> t = new ValueTweener<T>();
			t.getter = getter;
			t.setter = setter;
			t.endValue = endValue;
			t.duration = duration;
			t.lerp = lerp;
			Add(t);
			return t;
		}

		public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
		{
			return Make(getter, setter, endValue, duration, LerpFloat);
		}

		public static Tweener To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration)
		{
			return Make(getter, setter, endValue, duration, (a, b, p) => (int)Math.Round(a + (b - a) * (double)p));
		}

		public static Tweener To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration)
		{
			return Make(getter, setter, endValue, duration, (a, b, p) => new Vector2(LerpFloat(a.x, b.x, p), LerpFloat(a.y, b.y, p)));
		}

		public static Tweener To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
		{
			return Make(getter, setter, endValue, duration, LerpVector3);
		}

		public static Tweener To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
		{
			return Make(getter, setter, endValue, duration, (a, b, p) => new Color(LerpFloat(a.r, b.r, p), LerpFloat(a.g, b.g, p), LerpFloat(a.b, b.b, p), LerpFloat(a.a, b.a, p)));
		}

		public static Sequence Sequence()
		{
			Sequence s = new Sequence();
			Add(s);
			return s;
		}

		// Kills every running tween whose target is targetOrId (same object) or whose id equals it.
		public static int Kill(object targetOrId, bool complete = false)
		{
			if (targetOrId == null)
			{
				return 0;
			}
			int count = 0;
			foreach (Tween t in tweens.ToArray())
			{
				if (t.active && t.parent == null && (t.target == targetOrId || (t.id != null && t.id.Equals(targetOrId))))
				{
					t.Kill(complete);
					count++;
				}
			}
			return count;
		}

		internal static float LerpFloat(float a, float b, float p)
		{
			return a + (b - a) * p;
		}

		internal static Vector3 LerpVector3(Vector3 a, Vector3 b, float p)
		{
			return new Vector3(LerpFloat(a.x, b.x, p), LerpFloat(a.y, b.y, p), LerpFloat(a.z, b.z, p));
		}

		internal static void Call(TweenCallback callback)
		{
			if (callback == null)
			{
				return;
			}
			try
			{
				callback();
			}
			catch (Exception e)
			{
				// An error in a callback is reported like a script's error, and the tween goes on.
				Messages.Report(e);
			}
		}
	}
}
