using UnityEngine;
using System;

public class IngameUIEnemyWave : MonoBehaviour
{
	public Action OnClickedDelegate;

	public tk2dSprite mSprite;
	public tk2dClippedSprite mClippedMaskSprite;

	private tk2dUIItem mUIItem;

	private float mTotalTime;
	private float mTimeCounter;

	void Start()
	{
		mUIItem = GetComponent<tk2dUIItem>();
		mUIItem.OnClick += OnClickListener;
	}

	/// <summary>
	/// Clips the mask vertically; 1 shows it full, 0 hides it.
	/// </summary>
	public void SetTimePercentage(float percent)
	{
		if (mClippedMaskSprite != null)
		{
			mClippedMaskSprite.clipTopRight = new Vector2(1f, percent);
		}
	}

	void OnClickListener()
	{
		if (OnClickedDelegate != null)
		{
			OnClickedDelegate();
		}
	}

	public void SetOnClickDelegate(Action callback)
	{
		OnClickedDelegate = callback;
	}

	public void SetTotalTime(float totalTime)
	{
		mTotalTime = totalTime;
		mTimeCounter = 0.0f;

		if (mTotalTime <= 0.0f)
		{
			SetTimePercentage(0f);
		}
	}

	public float GetTimerLeftInPercentage()
	{
		if (mTotalTime > 0.0f)
		{
			// With 10 s total after 4 s this gives 0.6; it stays at 0 once the time is over.
			return 1f - mTimeCounter / mTotalTime;
		}
		return 0.0f;
	}

	void Update()
	{
		if (mTotalTime > 0.0f)
		{
			// Stops counting at the total, so the percent passed on never drops below 0.
			mTimeCounter = Mathf.Min(mTimeCounter + Time.deltaTime, mTotalTime);

			float percent = 1f - mTimeCounter / mTotalTime;

			SetTimePercentage(percent);
		}
	}
}
