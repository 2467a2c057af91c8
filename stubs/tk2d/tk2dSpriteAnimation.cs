// Stand-in for 2D Toolkit (tk2d): animation clips from data and the animator that plays them with frame events and completion.
using System;
using UnityEngine;

[Serializable]
public class tk2dSpriteAnimationFrame
{
	public tk2dSpriteCollectionData spriteCollection;
	public int spriteId;
	public bool triggerEvent;
	public string eventInfo = "";
}

[Serializable]
public class tk2dSpriteAnimationClip
{
	public enum WrapMode
	{
		Loop,
		LoopSection,
		Once,
		PingPong,
		RandomFrame,
		RandomLoop,
		Single
	}

	public string name = "";
	public tk2dSpriteAnimationFrame[] frames = new tk2dSpriteAnimationFrame[0];
	public float fps = 30f;
	public int loopStart;
	public WrapMode wrapMode = WrapMode.Loop;

	public tk2dSpriteAnimationFrame GetFrame(int frame)
	{
		return frames[frame];
	}
}

/// <summary>A library of clips.</summary>
public class tk2dSpriteAnimation : MonoBehaviour
{
	public tk2dSpriteAnimationClip[] clips = new tk2dSpriteAnimationClip[0];

	public int GetClipIdByName(string name)
	{
		return Array.FindIndex(clips, c => c.name == name);
	}

	public tk2dSpriteAnimationClip GetClipByName(string name)
	{
		int id = GetClipIdByName(name);
		return id >= 0 ? clips[id] : null;
	}

	public tk2dSpriteAnimationClip GetClipById(int id)
	{
		return id >= 0 && id < clips.Length ? clips[id] : null;
	}
}

/// <summary>
/// Advances the current clip in Update by Time.deltaTime at ClipFps. Each frame the clip reaches raises
/// AnimationEventTriggered when it carries an event; a Once clip raises AnimationCompleted after its last
/// frame and stops there; the other wrap modes play on.
/// </summary>
public class tk2dSpriteAnimator : MonoBehaviour
{
	public tk2dSpriteAnimation library;
	public int defaultClipId;
	public bool playAutomatically;

	public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
	public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip, int> AnimationEventTriggered;

	private tk2dSpriteAnimationClip currentClip;
	private float clipTime;         // in frames since the clip started
	private int lastTick = -1;      // the last whole frame step already processed
	private float clipFps = -1f;    // <= 0: the clip's own fps
	private bool playing;
	private bool paused;
	private int playCount;          // changes when a handler starts or stops a clip

	public tk2dSpriteAnimation Library
	{
		get { return library; }
		set { library = value; }
	}

	public tk2dSpriteAnimationClip DefaultClip
	{
		get { return library != null ? library.GetClipById(defaultClipId) : null; }
	}

	public tk2dSpriteAnimationClip CurrentClip
	{
		get { return currentClip; }
	}

	public bool Paused
	{
		get { return paused; }
	}

	public float ClipFps
	{
		get { return clipFps > 0f ? clipFps : (currentClip != null ? currentClip.fps : 0f); }
		set { clipFps = value > 0f ? value : -1f; }
	}

	public bool IsPlaying(string name)
	{
		return playing && currentClip != null && currentClip.name == name;
	}

	public bool IsPlaying(tk2dSpriteAnimationClip clip)
	{
		return playing && currentClip == clip;
	}

	public tk2dSpriteAnimationClip GetClipByName(string name)
	{
		return library != null ? library.GetClipByName(name) : null;
	}

	public int GetClipIdByName(string name)
	{
		return library != null ? library.GetClipIdByName(name) : -1;
	}

	void Start()
	{
		if (playAutomatically && DefaultClip != null && !playing)
		{
			Play(DefaultClip);
		}
	}

	/// <summary>Plays the last clip again, or the default clip when none was played.</summary>
	public void Play()
	{
		Play(currentClip ?? DefaultClip);
	}

	public void Play(string name)
	{
		Play(GetClipByName(name));
	}

	public void Play(tk2dSpriteAnimationClip clip)
	{
		Play(clip, 0f, -1f);
	}

	public void Play(tk2dSpriteAnimationClip clip, float clipStartTime, float overrideFps)
	{
		if (clip == null)
		{
			return;
		}
		// A clip already playing is not restarted from the start; only its rate is set again.
		if (clipStartTime == 0f && IsPlaying(clip))
		{
			clipFps = overrideFps > 0f ? overrideFps : -1f;
			return;
		}
		playCount++;
		currentClip = clip;
		clipFps = overrideFps > 0f ? overrideFps : -1f;
		clipTime = clipStartTime * ClipFps;
		lastTick = (int)Math.Floor(clipTime) - 1;
		playing = clip.frames.Length > 0;
		if (playing)
		{
			ShowFrame(FrameAt(lastTick + 1));
		}
	}

	public void Pause()
	{
		paused = true;
	}

	public void Resume()
	{
		paused = false;
	}

	public void Stop()
	{
		playCount++;
		playing = false;
	}

	public void StopAndResetFrame()
	{
		Stop();
		clipTime = 0f;
		lastTick = -1;
		if (currentClip != null && currentClip.frames.Length > 0)
		{
			ShowFrame(0);
		}
	}

	void Update()
	{
		if (!playing || paused || currentClip == null)
		{
			return;
		}
		tk2dSpriteAnimationClip clip = currentClip;
		int n = clip.frames.Length;
		int token = playCount;
		clipTime += Time.deltaTime * ClipFps;
		int tick = (int)Math.Floor(clipTime);
		while (lastTick < tick)
		{
			lastTick++;
			if ((clip.wrapMode == tk2dSpriteAnimationClip.WrapMode.Once || clip.wrapMode == tk2dSpriteAnimationClip.WrapMode.Single) && lastTick >= n)
			{
				playing = false;
				if (clip.wrapMode == tk2dSpriteAnimationClip.WrapMode.Once && AnimationCompleted != null)
				{
					AnimationCompleted(this, clip);
				}
				return;
			}
			int frame = FrameAt(lastTick);
			ShowFrame(frame);
			tk2dSpriteAnimationFrame f = clip.frames[frame];
			if ((f.triggerEvent || !string.IsNullOrEmpty(f.eventInfo)) && AnimationEventTriggered != null)
			{
				AnimationEventTriggered(this, clip, frame);
				if (token != playCount || paused)
				{
					return;
				}
			}
		}
	}

	/// <summary>The clip's frame for the given frame step, by wrap mode.</summary>
	private int FrameAt(int tick)
	{
		int n = currentClip.frames.Length;
		switch (currentClip.wrapMode)
		{
			case tk2dSpriteAnimationClip.WrapMode.Once:
				return Math.Min(tick, n - 1);
			case tk2dSpriteAnimationClip.WrapMode.Single:
				return 0;
			case tk2dSpriteAnimationClip.WrapMode.LoopSection:
				int start = Math.Min(currentClip.loopStart, n - 1);
				return tick < n ? tick : start + (tick - start) % (n - start);
			case tk2dSpriteAnimationClip.WrapMode.PingPong:
				if (n < 2)
				{
					return 0;
				}
				int t = tick % (2 * n - 2);
				return t < n ? t : 2 * n - 2 - t;
			case tk2dSpriteAnimationClip.WrapMode.RandomFrame:
			case tk2dSpriteAnimationClip.WrapMode.RandomLoop:
				return tick == 0 ? 0 : UnityEngine.Random.Range(0, n);
			default:
				return tick % n;
		}
	}

	/// <summary>Puts the frame's sprite on the sprite of this object.</summary>
	private void ShowFrame(int frame)
	{
		tk2dSpriteAnimationFrame f = currentClip.frames[frame];
		tk2dBaseSprite sprite = GetComponent<tk2dBaseSprite>();
		if (sprite != null && f.spriteCollection != null)
		{
			sprite.SetSprite(f.spriteCollection, f.spriteId);
		}
	}
}
