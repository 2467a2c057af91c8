/*
 * Runs area-of-effect hit detection for a pooled 2D object. It places the object at a point,
 * enables one of three trigger colliders (a polygon scaled into an oval, a circle or a box),
 * records the game objects that enter it, and passes them to a callback as an object array laid
 * out by ArgumentIndex. Instant detections keep the collider on for one physics step, wait an
 * optional delay, then report every hit at once sorted nearest first. Duration detections keep the
 * collider on while DOTween grows it, and report each new object as it enters. Both modes finish
 * by handing the detector to ObjectPoolManager.RemoveObject, and OnDisable resets the shared state
 * for the next use.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

[RequireComponent (typeof (PolygonCollider2D))]
[RequireComponent (typeof (Rigidbody2D))]
[RequireComponent (typeof (BoxCollider2D))]
[RequireComponent (typeof (CircleCollider2D))]
public class AOEDetector : MonoBehaviour {

	public enum DetectionType { Oval, Circle, Rectangle }
	/// <summary>
	/// Positions in the object array given to the callback; the arrays built in OnTriggerEnter2D
	/// and StartDetection hold exactly these four entries in this order, and Length is their count.
	/// </summary>
	public enum ArgumentIndex { DetectedObjects = 0, TotalDamage = 1, IsCritical = 2, IsEffectTriggered = 3, Length = 4 }

	private PolygonCollider2D ovalCollider2d;
	private CircleCollider2D circleCollider2d;
	private BoxCollider2D rectangleCollider2d;
	private Rigidbody2D rigidBody2d;

	private System.Action<object[]> onCollidedCallback;
	/// <summary>
	/// Objects already seen during the current detection, so none is recorded twice;
	/// GetSortedObjectsByDistance reorders this list in place.
	/// </summary>
	private List<GameObject> collidedObjects;

	private DetectionType detectionType = DetectionType.Circle;
	private float damage;
	private bool isCritical;
	private bool isEffectTriggered;
	/// <summary>
	/// True in instant mode, where triggers only record objects, and false in duration mode, where
	/// each new object is reported at once.
	/// </summary>
	private bool detectOnlyOnce = true;


	private void Awake() {
		this.ovalCollider2d = GetComponent <PolygonCollider2D> ();
		this.circleCollider2d = GetComponent <CircleCollider2D> ();
		this.rectangleCollider2d = GetComponent <BoxCollider2D> ();
		this.rigidBody2d = GetComponent <Rigidbody2D> ();
		this.collidedObjects = new List<GameObject> ();
	}


	/// <summary>
	/// All colliders start disabled, so nothing is detected until a detection method enables the
	/// chosen one.
	/// </summary>
	private void OnEnable() {
		this.ovalCollider2d.enabled = false;
		this.circleCollider2d.enabled = false;
		this.rectangleCollider2d.enabled = false;
		this.damage = 0f;
	}


	/// <summary>
	/// Dropping the callback and the hit list stops a reused detector from reporting to an old
	/// caller. The scale is reset because the oval methods change localScale.
	/// </summary>
	private void OnDisable() {
		this.onCollidedCallback = null;
		this.collidedObjects.Clear ();
		this.transform.localScale = Vector3.one;
		this.damage = 0f;
	}


	private void OnTriggerEnter2D(Collider2D other) {

		// Instant mode only records the object here; StartDetection reports the whole batch after
		// its delay.
		if (this.detectOnlyOnce) {
			if (!this.collidedObjects.Contains (other.gameObject)) {
				this.collidedObjects.Add (other.gameObject);
			}
			return;
		}

		// An object that leaves and enters again is not reported a second time, because it stays
		// in the list until OnDisable.
		if (!this.collidedObjects.Contains (other.gameObject)) {

			this.collidedObjects.Add (other.gameObject);

			if (this.onCollidedCallback != null) {

				GameObject[] golist = {other.gameObject};

				object[] data = {golist, 
								 this.damage, 
								 this.isCritical, 
								 this.isEffectTriggered};

				this.onCollidedCallback(data);
			}
		}
	}


	public void InstantOvalDetectionAt(Vector2 location, float size, float damage, bool isCritical, bool isEffectTriggered, string onDetectPrefabName, System.Action<object[]> onDetectionCallback, float delayOnDetect = 0f) {

		this.detectionType = DetectionType.Oval;
		// The oval is 0.8 times as tall as it is wide, e.g. size 2 gives scale (2, 1.6, 1).
		// Scaling the transform scales the polygon collider with it.
		this.transform.localScale = new Vector3 (size, size * 0.8f, 1f);

		this.InstantDetectAt (location, damage, isCritical, isEffectTriggered, onDetectPrefabName, size, onDetectionCallback, delayOnDetect);
	}


	public void InstantCircleDetectionAt(Vector2 location, float size, float damage, bool isCritical, bool isEffectTriggered, string onDetectPrefabName, System.Action<object[]> onDetectionCallback, float delayOnDetect = 0f) {

		this.detectionType = DetectionType.Circle;
		// Size is a diameter, e.g. size 3 gives radius 1.5.
		this.circleCollider2d.radius = size / 2f;

		this.InstantDetectAt (location, damage, isCritical, isEffectTriggered, onDetectPrefabName, size, onDetectionCallback, delayOnDetect);
	}


	public void InstantRectangleDetectionAt(Vector2 location, Vector2 size, Vector2 direction, float damage, bool isCritical, bool isEffectTriggered, string onDetectPrefabName, System.Action<object[]> onDetectionCallback, float delayOnDetect = 0f) {

		this.detectionType = DetectionType.Rectangle;

		// Along each axis with a nonzero direction, the box is shifted by half its size so that it
		// reaches out from the location on that side. For example, size (4, 2) with direction (1,
		// 0) gives offset (2, 0), which covers x from 0 to 4 relative to the location, centred on
		// y.
		var offset = Vector2.zero;

		if (direction.x > 0f) {
			offset.x = size.x / 2f;
		}
		else if (direction.x < 0f) {
			offset.x = -Mathf.Abs (size.x) / 2f;
		}

		if (direction.y > 0f) {
			offset.y = size.y / 2f;
		}
		else if (direction.y < 0f) {
			offset.y = -Mathf.Abs (size.y) / 2f;
		}

		this.rectangleCollider2d.offset = offset;
		this.rectangleCollider2d.size = new Vector2(Mathf.Abs (size.x), Mathf.Abs (size.y));

		// Only the width, size.x, is passed on as the effect size.
		this.InstantDetectAt (location, damage, isCritical, isEffectTriggered, onDetectPrefabName, size.x, onDetectionCallback, delayOnDetect);
	}


	private void InstantDetectAt(Vector2 location, float damage, bool isCritical, bool isEffectTriggered, string onDetectPrefabName, float onDetectSize, System.Action<object[]> onDetectionCallback, float delayOnDetect) {

		// The trigger handler and the coroutine read these fields, so they must be set before the
		// collider is enabled.
		this.detectOnlyOnce = true;
		this.damage = damage;
		this.isCritical = isCritical;
		this.isEffectTriggered = isEffectTriggered;
		this.onCollidedCallback = onDetectionCallback;


		this.rigidBody2d.transform.SetXY (location.x, location.y);
		// The effect reports its own game object on completion, and OnDetectEffectCompleted
		// removes that object.
		OnDetectController.CreateOnDetectEffect (this.rigidBody2d.transform.GetXY(), 
												 onDetectPrefabName, 
											     this.OnDetectEffectCompleted, 
											     onDetectSize);

		// A repeated call first stops any StartDetection that is still pending, so only one runs.
		// The coroutine is started by name so that StopCoroutine can find it by that name.
		this.StopCoroutine ("StartDetection");
		this.StartCoroutine ("StartDetection", delayOnDetect);
	}


	private IEnumerator StartDetection(float delayCallback) {

		switch (this.detectionType) {
		case DetectionType.Oval:
			this.ovalCollider2d.enabled = true;
			break;
		case DetectionType.Circle:
			this.circleCollider2d.enabled = true;
			break;
		case DetectionType.Rectangle:
			this.rectangleCollider2d.enabled = true;
			break;
		}

		// The collider stays on for one fixed step, which lets the physics engine raise
		// OnTriggerEnter2D for objects already overlapping it.
		yield return new WaitForFixedUpdate();

		switch (this.detectionType) {
		case DetectionType.Oval:
			this.ovalCollider2d.enabled = false;
			break;
		case DetectionType.Circle:
			this.circleCollider2d.enabled = false;
			break;
		case DetectionType.Rectangle:
			this.rectangleCollider2d.enabled = false;
			break;
		}

		// Hits are collected before this wait but are reported only after it.
		yield return new WaitForSeconds (delayCallback);

		if (this.onCollidedCallback != null) {

			GameObject[] golist = this.GetSortedObjectsByDistance ();

			object[] data = {golist, 
							 this.damage, 
							 this.isCritical, 
							 this.isEffectTriggered};
		
			this.onCollidedCallback(data);
		}

		// The detector is removed even when no callback was given.
		ObjectPoolManager.Instance.RemoveObject(this.gameObject);
	}


	/// <summary>
	/// Sorts collidedObjects in place by squared distance to the detector, nearest first, by
	/// swapping adjacent pairs and restarting from the front after each swap. For example,
	/// distances 9, 1, 4 become 1, 9, 4 and then 1, 4, 9. With zero or one object the loop does not
	/// run.
	/// </summary>
	private GameObject[] GetSortedObjectsByDistance() {

		var list = this.collidedObjects;

		var i = 0;
		while (i < list.Count-1) {

			var d1 = (list [i].transform.GetXY() - this.rigidBody2d.transform.GetXY()).sqrMagnitude;
			var d2 = (list [i + 1].transform.GetXY() - this.rigidBody2d.transform.GetXY()).sqrMagnitude;

			if (d2 < d1) {
				var t = list [i];
				list [i] = list [i + 1];
				list [i + 1] = t;
				i = 0;
			}
			else {
				i ++;
			}
		}

		return list.ToArray ();
	}


	public void DurationOvalDetectAt(Vector2 location, Vector2 fromToSize, float duration, Ease easeType, float damage, bool isCritical, bool isEffectTriggered, string onDetectPrefabName, System.Action<object[]> onDetectionCallback, float delayOnDetect = 0f) {

		this.detectionType = DetectionType.Oval;

		// fromToSize.x is the start width and fromToSize.y the end width, each keeping the 0.8
		// height ratio.
		var startSize = new Vector3 (fromToSize.x, fromToSize.x * 0.8f, 1f);
		var endSize = new Vector3 (fromToSize.y, fromToSize.y * 0.8f, 1f);
		this.transform.localScale = startSize;

		// The collider is enabled at once in DurationDetectAt, so during delayOnDetect it detects
		// at the start size. When the tween completes, the detector is removed.
		DOTween.To (()=> this.transform.localScale, x=> this.transform.localScale = x, endSize, duration)
			.SetDelay (delayOnDetect)
			.SetEase (easeType)
			.OnComplete (this.OnTweenCompleted);
		
		this.DurationDetectAt (location, damage, isCritical, isEffectTriggered, onDetectPrefabName, onDetectionCallback);
	}


	public void DurationCircleDetectAt(Vector2 location, Vector2 fromToSize, float duration, Ease easeType, float damage, bool isCritical, bool isEffectTriggered, string onDetectPrefabName, System.Action<object[]> onDetectionCallback, float delayOnDetect = 0f) {

		this.detectionType = DetectionType.Circle;

		// Both sizes are diameters, halved into radii.
		var startSize = fromToSize.x / 2f;
		var endSize = fromToSize.y / 2f;
		this.circleCollider2d.radius = startSize;
		
		DOTween.To (()=> this.circleCollider2d.radius, x => this.circleCollider2d.radius = x, endSize, duration)
			.SetDelay (delayOnDetect)
			.SetEase (easeType)
			.OnComplete (this.OnTweenCompleted);
		
		this.DurationDetectAt (location, damage, isCritical, isEffectTriggered, onDetectPrefabName, onDetectionCallback);
	}


	public void DurationRectangleDetectAt(Vector2 location, Vector4 fromToSize, float duration, Ease easeType, float damage, bool isCritical, bool isEffectTriggered, string onDetectPrefabName, System.Action<object[]> onDetectionCallback, float delayOnDetect = 0f) {
		
		this.detectionType = DetectionType.Rectangle;

		// The Vector4 packs the start size in (x, y) and the end size in (z, w). The zero offset
		// centres the box on the location, unlike the instant rectangle.
		var startSize = new Vector2 (fromToSize.x, fromToSize.y);
		var endSize = new Vector2 (fromToSize.z, fromToSize.w);
		this.rectangleCollider2d.size = startSize;
		this.rectangleCollider2d.offset = Vector2.zero;

		DOTween.To (()=> this.rectangleCollider2d.size, x=> this.rectangleCollider2d.size = x, endSize, duration)
			.SetDelay (delayOnDetect)
			.SetEase (easeType)
			.OnComplete (this.OnTweenCompleted);
		
		this.DurationDetectAt (location, damage, isCritical, isEffectTriggered, onDetectPrefabName, onDetectionCallback);
	}


	private void DurationDetectAt(Vector2 location, float damage, bool isCritical, bool isEffectTriggered, string onDetectPrefabName, System.Action<object[]> onDetectionCallback) {

		// With this false, OnTriggerEnter2D reports each new object immediately.
		this.detectOnlyOnce = false;
		this.damage = damage;
		this.isCritical  = isCritical;
		this.isEffectTriggered = isEffectTriggered;
		this.onCollidedCallback = onDetectionCallback;


		this.rigidBody2d.transform.SetXY (location.x, location.y);
		OnDetectController.CreateOnDetectEffect (this.rigidBody2d.transform.GetXY(), 
												 onDetectPrefabName, 
												 this.OnDetectEffectCompleted,
												 -1f);

		// The collider stays enabled until the tween's completion removes the detector.
		switch (this.detectionType) {
		case DetectionType.Oval:
			this.ovalCollider2d.enabled = true;
			break;
		case DetectionType.Circle:
			this.circleCollider2d.enabled = true;
			break;
		case DetectionType.Rectangle:
			this.rectangleCollider2d.enabled = true;
			break;
		}
	}	


	private void OnTweenCompleted() {
		ObjectPoolManager.Instance.RemoveObject(this.gameObject);
	}


	/// <summary>
	/// The effect object is removed when its own effect completes, independently of the detector.
	/// </summary>
	private void OnDetectEffectCompleted(GameObject go) {
		ObjectPoolManager.Instance.RemoveObject(go);
	}


	/// <summary>
	/// LINE rows map to the rectangle shape. Any other id logs a warning and falls back to Circle.
	/// </summary>
	public static DetectionType GetDetectionTypeByAOETypeID(Google2u.AOEType.rowIds aoeTypeId) {

		switch (aoeTypeId) {
		case Google2u.AOEType.rowIds.OVAL: return DetectionType.Oval;
		case Google2u.AOEType.rowIds.CIRCLE: return DetectionType.Circle;
		case Google2u.AOEType.rowIds.LINE: return DetectionType.Rectangle;
		}

		DebugManager.Warning ("Cannot found detection type, use default (Circle type)");
		return DetectionType.Circle;
	}
}
