/*
 * Draws a laser as two tk2d sprites, a head and a beam, and damages whatever lies along the beam
 * through the shared AOE detector. Each shot first calls Reset to collapse both sprites and undo
 * the last shot's direction changes. It then aims the sprites by direction and tweens them out and
 * back as a two-loop yoyo. A single shot detects once at full extension while the beam keeps
 * moving. A continuous shot stores its tweeners so OnActiveDetection can pause them at full
 * extension until StopShooting resumes them. When the tween finishes, the object goes back to the
 * pool.
 */
using UnityEngine;
using System;
using DG.Tweening;

[RequireComponent(typeof(tk2dSprite))]
public class RayController : MonoBehaviour
{
    public Audio sfxAudioId;
    private tk2dSprite laserHeadSprite;
    private tk2dSprite laserBeamSprite;
    private Tweener laserHeadTweener;
    private Tweener laserBeamTweener;
    /// <summary>
    /// Beam thickness: the fixed x scale of the collapsed head, and the y scale that both sprites
    /// tween up to.
    /// </summary>
    public float rayWideSize = 3f;
    /// <summary>
    /// Beam length in sprite scale units at full extension; it is negated when the head is flipped.
    /// </summary>
    public float rayMaxRange = 150f;
    /// <summary>
    /// Seconds for each half of the yoyo, so one full shot lasts twice this.
    /// </summary>
    public float laserDuration = 1f;
    /// <summary>
    /// Set once in Awake, so a later change to rayWideSize alters the tween targets but not the
    /// collapsed head width.
    /// </summary>
    Vector3 initialRayHeadSize = Vector3.zero;
    Vector3 initialRaySize = Vector3.zero;

    void Awake()
    {
        tk2dSprite[] sprites = GetComponentsInChildren<tk2dSprite>();
        foreach (tk2dSprite sprite in sprites)
        {
            // The head is the sprite whose transform has no parent, so the head is found only if
            // this object sits at the scene root. If several sprites match a branch, the last one
            // found wins.
            if (sprite.transform.parent == null)
            {
                laserHeadSprite = sprite;
            }
            else
            {
                laserBeamSprite = sprite;
            }
        }
        initialRayHeadSize = new Vector3(rayWideSize, 0, 1);
        initialRaySize = new Vector3(0, 0, 1);
    }

    void Reset()
    {
        // Restores every setting the direction branches change: sorting layer, head rotation and
        // the mirrored beam offset. It also kills any stored tweeners so an old shot cannot keep
        // scaling the sprites.
        laserHeadSprite.GetComponent<Renderer>().sortingLayerName = "SkillEffect";
        laserBeamSprite.scale = initialRaySize;
        laserHeadSprite.scale = initialRayHeadSize;
        laserHeadSprite.transform.localRotation = Quaternion.identity;
        Vector3 beamSpritePos = laserBeamSprite.transform.localPosition;
        // Abs undoes the x negation from an earlier left or down shot, so each shot starts from a
        // non-negative beam offset.
        beamSpritePos.x = Mathf.Abs(beamSpritePos.x);
        laserBeamSprite.transform.localPosition = beamSpritePos;
        if (laserHeadTweener != null)
        {
            laserHeadTweener.Kill();
            laserHeadTweener = null;
        }

        if (laserBeamTweener != null)
        {
            laserBeamTweener.Kill();
            laserBeamTweener = null;
        }
    }

    public void ShootOnlyOnceTo(Vector2 firePosition, Vector2 colliderPosition, Vector2 laserDirection, float damage, bool isCritical, bool isEffectTriggered, string onDetectPrefabName, Action<object[]> onDetectionCallback)
    {
        // Resetting first makes the mirroring below apply to a clean state, not stack on the
        // previous shot's.
        Reset();

        transform.SetXY(firePosition.x, firePosition.y);

        Vector3 newPos = Vector2.zero;

        // y is tested before x, so a diagonal such as (1, 1) is treated as up. A zero vector falls
        // through to the unchanged right-facing setup.
        if (laserDirection.y > 0f)
        {
            // Only an upward beam moves the head to the "Model" layer, and Reset sets it back to
            // "SkillEffect".
            laserHeadSprite.GetComponent<Renderer>().sortingLayerName = "Model";
            laserHeadSprite.transform.Rotate(Vector3.forward, 90f);
        }
        else if (laserDirection.y < 0f)
        {
            laserHeadSprite.transform.Rotate(Vector3.forward, 90f);
            laserHeadSprite.FlipX = true;
            newPos = laserBeamSprite.transform.localPosition;
            newPos.x *= -1f;
            laserBeamSprite.transform.localPosition = newPos;
        }
        else if (laserDirection.x < 0f)
        {
            laserHeadSprite.FlipX = true;
            newPos = laserBeamSprite.transform.localPosition;
            newPos.x *= -1f;
            laserBeamSprite.transform.localPosition = newPos;
        }
        else
        {
            // laserDirection.x > 0
        }

        // After Reset the head scale is (rayWideSize, 0, 1), so with rayWideSize 3 the head tweens
        // from (3, 0, 1) to (3, 3, 1) and back.
        Vector3 rayOriginalScale = laserHeadSprite.scale;
        rayOriginalScale.y = rayWideSize;

        Vector3 rayTargetScale = new Vector3(rayMaxRange, rayWideSize, 1f);
        // With rayMaxRange 150, a flipped head (down or left) gives a target x of -150, so the
        // beam grows the other way.
        rayTargetScale.x *= (laserHeadSprite.FlipX ? -1 : 1);

        // This head tween is not stored, so OnActiveDetection has nothing to pause and nothing
        // kills it except its own completion.
        DOTween.To(() => laserHeadSprite.scale, x => laserHeadSprite.scale = x, rayOriginalScale, laserDuration).SetLoops(2, LoopType.Yoyo).SetEase(Ease.OutElastic);
        Tween tweenLaserBeam = DOTween.To(() => laserBeamSprite.scale, x => laserBeamSprite.scale = x, rayTargetScale, laserDuration);
        tweenLaserBeam.SetLoops(2, LoopType.Yoyo);
        tweenLaserBeam.SetEase(Ease.OutElastic);
        // OnStepComplete fires after each of the two halves, and OnActiveDetection ignores the
        // last one, so detection runs once at full extension. Reset has nulled both stored
        // tweeners, so nothing pauses and the beam shrinks straight back.
        tweenLaserBeam.OnStepComplete(() =>
            {
                OnActiveDetection(tweenLaserBeam, colliderPosition, laserDirection, damage, isCritical, isEffectTriggered, onDetectPrefabName, onDetectionCallback);
            });
        // Pools the object only after the shrink half ends.
        tweenLaserBeam.OnComplete(OnTweenCompleted);

        AudioManager.Instance.PlaySoundEffect(sfxAudioId);
    }

    public void ShootContinuousTo(Vector2 firePosition, Vector2 colliderPosition, Vector2 laserDirection, float damage, bool isCritical, bool isEffectTriggered, string onDetectPrefabName, Action<object[]> onDetectionCallback, bool isUpdateGraphic)
    {
        // Without a graphic update, no tween starts; only detection runs, sized by the beam's
        // current scale. This method plays no sound in either branch.
        if (isUpdateGraphic)
        {
            Reset();

            transform.SetXY(firePosition.x, firePosition.y);

            Vector3 newPos = Vector3.zero;

            if (laserDirection.y > 0f)
            {
                laserHeadSprite.GetComponent<Renderer>().sortingLayerName = "Model";
                laserHeadSprite.transform.Rotate(Vector3.forward, 90f);
            }
            else if (laserDirection.y < 0f)
            {
                laserHeadSprite.transform.Rotate(Vector3.forward, 90f);
                laserHeadSprite.FlipX = true;
                newPos = laserBeamSprite.transform.localPosition;
                newPos.x *= -1f;
                laserBeamSprite.transform.localPosition = newPos;
            }
            else if (laserDirection.x < 0f)
            {
                laserHeadSprite.FlipX = true;
                newPos = laserBeamSprite.transform.localPosition;
                newPos.x *= -1f;
                laserBeamSprite.transform.localPosition = newPos;
            }
            else
            {
            }

            Vector3 rayOriginalScale = laserHeadSprite.scale;
            rayOriginalScale.y = rayWideSize;

            Vector3 rayTargetScale = new Vector3(rayMaxRange, rayWideSize, 1f);
            rayTargetScale.x *= (laserHeadSprite.FlipX ? -1 : 1);

            // Stored so OnActiveDetection can pause them and StopShooting can resume them; the
            // ease is OutBounce rather than OutElastic.
            laserHeadTweener = DOTween.To(() => laserHeadSprite.scale, x => laserHeadSprite.scale = x, rayOriginalScale, laserDuration);
            laserHeadTweener.SetLoops(2, LoopType.Yoyo);
            laserHeadTweener.SetEase(Ease.OutBounce);

            laserBeamTweener = DOTween.To(() => laserBeamSprite.scale, x => laserBeamSprite.scale = x, rayTargetScale, laserDuration);
            laserBeamTweener.SetLoops(2, LoopType.Yoyo);
            laserBeamTweener.SetEase(Ease.OutBounce);
            // At full extension both tweeners are paused by OnActiveDetection, so the beam holds
            // until StopShooting resumes the shrink; a StopShooting before then drops this pause.
            laserBeamTweener.OnStepComplete(() =>
                {
                    OnActiveDetection(laserBeamTweener, colliderPosition, laserDirection, damage, isCritical, isEffectTriggered, onDetectPrefabName, onDetectionCallback);
                });
            laserBeamTweener.OnComplete(OnTweenCompleted);
        }
        else
        {
            AOEDetectionHandler(colliderPosition, laserDirection, damage, isCritical, isEffectTriggered, onDetectPrefabName, onDetectionCallback);
        }
    }

    /// <summary>
    /// Resumes the paused shrink half, or lets a beam still growing turn back at full extension
    /// without pausing or detecting. OnTweenCompleted then pools the object.
    /// </summary>
    public void StopShooting()
    {
        // Both tweeners are set only by the graphic branch of ShootContinuousTo and are cleared by
        // Reset and OnTweenCompleted, so for a single shot or a finished beam this does nothing.
        if (laserHeadTweener != null && laserBeamTweener != null)
        {
            laserBeamTweener.OnStepComplete(null);
            laserHeadTweener.Play();
            laserBeamTweener.Play();
        }
    }
    
    void AOEDetectionHandler(Vector2 colliderPosition, Vector2 laserDirection, float damage, bool isCritical, bool isEffectTriggered, string onDetectPrefabName, Action<object[]> onDetectionCallback)
    {
        AOEDetector detector = ActiveSkillBase.GetAOEDetector();
        if (detector != null)
        {
            // The detection rectangle is read from the beam's live scale: (150, 3) at full
            // extension to the right, (-150, 3) to the left, and (0, 0) while collapsed.
            Vector2 detectionSize = laserBeamSprite.scale;

            // For vertical beams the sprite is rotated 90 degrees, so the size is swapped, e.g.
            // (-150, 3) becomes (3, -150).
            if (Mathf.Abs(laserDirection.y) > 0f)
            {  // up or down direction, rotate 90 degree
                detectionSize.x = detectionSize.y;
                detectionSize.y = laserBeamSprite.scale.x;
            }
            detector.InstantRectangleDetectionAt(colliderPosition, detectionSize, laserDirection, damage, isCritical, isEffectTriggered, onDetectPrefabName, onDetectionCallback);
        }
    }

    void OnActiveDetection(Tween tween, Vector2 firePosition, Vector2 laserDirection, float damage, bool isCritical, bool isEffectTriggered, string onDetectPrefabName, Action<object[]> onDetectionCallback)
    {
        // After the grow half CompletedLoops is 1 of 2 and detection runs; after the shrink half
        // it is 2 of 2, so this returns.
        if(tween.CompletedLoops() == tween.Loops())
        {
            return;
        }

        // Only a continuous shot has stored tweeners, so only it holds the beam at full extension
        // here.
        if (laserHeadTweener != null && laserBeamTweener != null)
        {
            laserHeadTweener.Pause();
            laserBeamTweener.Pause();
        }

        AOEDetectionHandler(firePosition, laserDirection, damage, isCritical, isEffectTriggered, onDetectPrefabName, onDetectionCallback);
    }

    void OnTweenCompleted()
    {
        if (laserHeadTweener != null && laserBeamTweener != null)
        {
            // Nulling them makes a later StopShooting on this finished beam do nothing.
            laserHeadTweener = null;
            laserBeamTweener = null;
        }
        
        ObjectPoolManager.Instance.RemoveObject(this.gameObject);
    }
}
