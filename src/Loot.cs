/*
 * Animates one piece of dropped loot. It grows from nothing while following a randomly chosen
 * Bezier path, then flies to a collector object while shrinking to half size. Only on arrival does
 * it call back with its type and quantity. Drop starts this, and the DOTween completion chain of
 * OnLootDropped, Collect and OnArrivedHUDTarget carries the rest, using the values SetupLoot
 * stored.
 */
using UnityEngine;
using System;
using DG.Tweening;

public class Loot : MonoBehaviour
{
	// Animation
	public Bezier[] animationBezierPathList;
	[HideInInspector] public float animationTime;
    public tk2dSprite sprite;
    public float durationOfDropping = 1f;
    public Ease easeType;

    public float delayToCollect;    //Delay to collect

    public float durationToCollector = 1f;
    public Ease hudEaseType;
	
	// Have to save these var to fire event after the animation
	// Otherwise the loot will be released by object pooling
	Bezier currentAnimationBezierPath;
	LootType lootType;
	int quantity;
	GameObject collector;
	Action<LootType, int> onLootCollectedEventDelegate;

    private Vector3 initialScale = Vector3.one;
    
    void Awake()
    {
        // Captured once, because Collect halves sprite.scale; Drop restores it so that a reused
        // object does not start its next drop shrunk.
        initialScale = sprite.scale;
    }
    
    public void Drop(Vector3 targetLocation, LootType type, int quantity,
		GameObject collector, Action<LootType, int> onCollectedEventCallback , float delay)
	{
		SetupLoot(targetLocation, type, quantity, collector, onCollectedEventCallback);
		
		// Animation parabolic
		animationTime = durationOfDropping;
        sprite.scale = initialScale;
		// With From(), animationTime runs from 0 up to durationOfDropping, so OnLootDropping's
		// normalized time goes from 0 to 1 along the path. With a 1 second drop, halfway reads 0.5
		// before easing.
		DOTween.To(() => animationTime, x => animationTime = x, 0, durationOfDropping).SetEase(easeType)
            .SetDelay(delay).OnUpdate(OnLootDropping).OnComplete(OnLootDropped).From();


		// Animation scaling
		DOTween.To(() => sprite.scale, x => sprite.scale = x, new Vector3(0, 0, 1), durationOfDropping).From();
	}
	
	void SetupLoot(Vector3 targetLocation, LootType type, int quantity,
		GameObject collector, Action<LootType, int> onCollectedEventCallback)
	{
		this.transform.SetXY(targetLocation.x, targetLocation.y);
		// Save vars to fire event after the animation
		this.lootType = type;
		this.quantity = quantity;
		this.collector = collector;
		this.onLootCollectedEventDelegate = onCollectedEventCallback;
		
		// Random.Range with int bounds excludes the upper bound, so any path index can be chosen.
		// An empty list yields index 0, and the array access throws.
		currentAnimationBezierPath = animationBezierPathList[UnityEngine.Random.Range(0, animationBezierPathList.Length)];
	}

	private void Collect()
	{
		if ( collector != null )
		{
			Vector3 hudPos = collector.transform.position;
            // Targets the collector's world position as read at this moment, after delayToCollect
            // has not yet elapsed.
            sprite.transform.DOMove(hudPos, durationToCollector, false).SetEase(hudEaseType).SetDelay(delayToCollect).OnComplete(OnArrivedHUDTarget);
            DOTween.To(() => sprite.scale, x => sprite.scale = x, sprite.scale / 2, durationToCollector).SetEase(hudEaseType).SetDelay(delayToCollect);
		}
		else
		{
			Debug.LogWarning("Loot's collector is null");
		}
	}


    void OnLootDropping()
    {
		float normalizedTime = animationTime / durationOfDropping;
		Vector3 animationPoint = currentAnimationBezierPath.GetPointAtTime(normalizedTime);
		sprite.transform.localPosition = animationPoint;
    }
	
	void OnLootDropped()
	{
		Collect();
	}
	
	void OnArrivedHUDTarget()
	{
		// Cleared after the first call so the callback fires at most once per Drop. A null
		// collector skips the flight, so the callback is never called.
		if ( onLootCollectedEventDelegate != null )
		{
			onLootCollectedEventDelegate(lootType, quantity);
			onLootCollectedEventDelegate = null;
		}
		currentAnimationBezierPath = null;
	}
}
