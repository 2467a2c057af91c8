// Stand-in for DOTween (DG.Tweening): tweens, tweeners and sequences and their timeline.
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening.Core;

namespace DG.Tweening
{
	public abstract class Tween
	{
		internal object id;
		internal object target;
		internal Ease ease = Ease.OutQuad;
		internal int loops = 1;
		internal LoopType loopType;
		internal float delay;
		internal float duration;
		internal bool isIndependentUpdate;
		internal bool isFrom;
		internal TweenCallback onStart, onUpdate, onStepComplete, onComplete;
		internal bool active = true;
		internal bool playing = true;
		internal bool started;
		internal bool isComplete;
		internal int completedLoops;
		internal double position;   // time since the tween began, delay included
		internal Sequence parent;

		// Reads the start values; runs once, when the tween first plays after its delay.
		internal abstract void Startup();

		// Sets the animated value for a time inside one loop (0..duration) of the given loop.
		internal abstract void Render(float time, int loop);

		internal double FullDuration
		{
			get { return loops < 0 ? double.PositiveInfinity : delay + (double)duration * loops; }
		}

		// Moves the tween to an absolute time. Going forward fires OnStart, OnUpdate, OnStepComplete (each loop,
		// each yoyo half) and OnComplete; going back (a sequence rewinding) only sets the values.
		internal void Goto(double to)
		{
			bool backward = to < position;
			position = to;
			if (!started)
			{
				if (to < delay || backward)
				{
					return;
				}
				started = true;
				Startup();
				DOTween.Call(onStart);
				if (!active)
				{
					return;
				}
			}
			double t = Math.Max(0, to - delay);
			int n;
			if (duration > 0)
			{
				n = (int)Math.Min(Math.Floor((t + 1e-6) / duration), int.MaxValue - 1);
			}
			else
			{
				n = backward ? 0 : completedLoops + 1;
			}
			if (loops >= 0 && n > loops)
			{
				n = loops;
			}
			if (backward)
			{
				completedLoops = n;
				isComplete = loops >= 0 && n >= loops;
				Render(isComplete ? duration : (float)(t - (double)n * duration), isComplete ? n - 1 : n);
				return;
			}
			if (isComplete)
			{
				return;
			}
			while (completedLoops < n)
			{
				Render(duration, completedLoops);
				completedLoops++;
				if (loops >= 0 && completedLoops >= loops)
				{
					isComplete = true;
					position = FullDuration;
					DOTween.Call(onUpdate);
					DOTween.Call(onStepComplete);
					DOTween.Call(onComplete);
					return;
				}
				DOTween.Call(onStepComplete);
				if (!active)
				{
					return;
				}
				if (!playing)
				{
					// Paused by the callback: it stays at the loop's end.
					position = delay + (double)completedLoops * duration;
					return;
				}
			}
			Render((float)(t - (double)completedLoops * duration), completedLoops);
			DOTween.Call(onUpdate);
		}

		public void Kill(bool complete = false)
		{
			if (!active)
			{
				return;
			}
			if (complete)
			{
				Complete();
			}
			active = false;
			if (this is Sequence s)
			{
				s.KillChildren();
			}
		}

		public void Play()
		{
			playing = true;
		}

		public void Pause()
		{
			playing = false;
		}

		public void Restart()
		{
			if (!active)
			{
				return;
			}
			if (started)
			{
				Goto(0);
			}
			isComplete = false;
			completedLoops = 0;
			position = 0;
			playing = true;
		}

		// Jumps to the end (end values set, callbacks fired) and kills the tween; endless loops are left alone.
		public void Complete()
		{
			if (!active || loops < 0 || parent != null)
			{
				return;
			}
			Goto(FullDuration);
			Kill();
		}

		public bool IsActive()
		{
			return active;
		}

		public bool IsPlaying()
		{
			return active && playing && !isComplete;
		}

		public int CompletedLoops()
		{
			return completedLoops;
		}

		public int Loops()
		{
			return loops;
		}

		internal float Progress(float time, int loop)
		{
			float p = duration > 0 ? time / duration : 1f;
			if (loopType == LoopType.Yoyo && loop % 2 == 1)
			{
				p = 1f - p;
			}
			return EaseManager.Evaluate(ease, p);
		}
	}

	public abstract class Tweener : Tween
	{
	}

	// A tween of one value through a getter and a setter.
	internal class ValueTweener<T> : Tweener
	{
		internal DOGetter<T> getter;
		internal DOSetter<T> setter;
		internal T startValue;
		internal T endValue;
		internal Func<T, T, float, T> lerp;

		internal override void Startup()
		{
			T current = getter();
			if (isFrom)
			{
				startValue = endValue;
				endValue = current;
			}
			else
			{
				startValue = current;
			}
		}

		internal override void Render(float time, int loop)
		{
			float p = Progress(time, loop);
			if (loopType == LoopType.Incremental)
			{
				p += loop;
			}
			setter(lerp(startValue, endValue, p));
		}
	}

	// A shake of a transform's local position around where it stood: random points, smaller and smaller when fading out.
	internal class ShakeTweener : Tweener
	{
		internal Transform transform;
		internal float strength;
		internal int vibrato;
		internal float randomness;
		internal bool snapping;
		internal bool fadeOut;
		Vector3[] points;

		internal override void Startup()
		{
			Vector3 origin = transform.localPosition;
			int count = Math.Max(2, (int)Math.Round(vibrato * duration));
			points = new Vector3[count + 1];
			float angle = UnityEngine.Random.Range(0f, 360f);
			for (int i = 0; i < count; i++)
			{
				float amplitude = fadeOut ? strength * (count - i) / count : strength;
				angle += 180f + UnityEngine.Random.Range(-randomness, randomness);
				float rad = angle * (float)Math.PI / 180f;
				points[i] = origin + new Vector3((float)Math.Cos(rad) * amplitude, (float)Math.Sin(rad) * amplitude, 0f);
			}
			points[count] = origin;
		}

		internal override void Render(float time, int loop)
		{
			// The path runs from where it stood through each point and back: points.Length segments.
			float p = (duration > 0 ? time / duration : 1f) * points.Length;
			int i = Math.Min((int)p, points.Length - 1);
			Vector3 from = i == 0 ? points[points.Length - 1] : points[i - 1];
			Vector3 v = DOTween.LerpVector3(from, points[i], Math.Min(1f, p - i));
			if (snapping)
			{
				v = new Vector3((float)Math.Round(v.x), (float)Math.Round(v.y), (float)Math.Round(v.z));
			}
			transform.localPosition = v;
		}
	}

	// A gap in a sequence.
	internal class Interval : Tween
	{
		internal override void Startup()
		{
		}

		internal override void Render(float time, int loop)
		{
		}
	}

	// Plays its children on its own timeline; the children do not run on their own.
	public class Sequence : Tween
	{
		readonly List<Tween> children = new List<Tween>();
		readonly List<float> starts = new List<float>();
		float lastStart;
		float rendered;

		internal Sequence()
		{
		}

		public Sequence Append(Tween t)
		{
			return Insert(duration, t);
		}

		public Sequence Join(Tween t)
		{
			return Insert(lastStart, t);
		}

		internal Sequence Insert(float atPosition, Tween t)
		{
			t.parent = this;
			if (t.loops < 0)
			{
				t.loops = 1;
			}
			children.Add(t);
			starts.Add(atPosition);
			lastStart = atPosition;
			duration = Math.Max(duration, atPosition + (float)t.FullDuration);
			return this;
		}

		public Sequence AppendInterval(float interval)
		{
			Interval t = new Interval();
			t.duration = interval;
			return Append(t);
		}

		internal override void Startup()
		{
		}

		internal override void Render(float time, int loop)
		{
			if (loopType == LoopType.Yoyo && loop % 2 == 1)
			{
				time = duration - time;
			}
			if (time >= rendered)
			{
				for (int i = 0; i < children.Count && active; i++)
				{
					Tween c = children[i];
					double local = time - starts[i];
					if (local < 0 || c.isComplete || !c.active || (c.target is UnityEngine.Object o && o == null))
					{
						continue;
					}
					c.Goto(Math.Min(local, c.FullDuration));
				}
			}
			else
			{
				for (int i = children.Count - 1; i >= 0; i--)
				{
					Tween c = children[i];
					if (c.started && c.active && !(c.target is UnityEngine.Object o && o == null))
					{
						c.Goto(Math.Max(0, Math.Min(time - starts[i], c.FullDuration)));
					}
				}
			}
			rendered = time;
		}

		internal void KillChildren()
		{
			foreach (Tween c in children)
			{
				c.active = false;
			}
		}
	}
}
