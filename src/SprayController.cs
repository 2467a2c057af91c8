/*
 * Sprays a particle effect that follows a fire point and turns toward a target every frame. Damage
 * is dealt separately by pooled "ghost" projectiles fired through ShootTo. StartSpray and
 * StopSpray each keep one coroutine handle, so a repeated call replaces the running coroutine.
 * StopSpray lets the particles die out and then returns this object to the pool.
 */
using UnityEngine;
using System.Collections;
using System;

public class SprayController : MonoBehaviour
{
    public Audio sfxAudioId;
    public string ghostProjectilePrefabName;
    public ParticleSystem target;
    IEnumerator startSprayCoroutine;
    IEnumerator stopSprayingCoroutine;

    protected virtual void Awake()
    {

    }

    protected virtual void OnEnable()
    {

    }

    protected virtual void OnDisable()
    {

    }

    public virtual void ShootTo(Vector2 firePosition, Vector2 targetLocation, Vector2 detectorLocation, Google2u.AOEType.rowIds aoeType, float detectionSize, float damage, bool isCritical, bool isEffectTriggered, string onDetectPrefabName, Action<object[]> onDetectionCallback)
    {
        // The visible spray does no damage itself; each ShootTo takes a pooled projectile by
        // ghostProjectilePrefabName and passes every argument on to its ProjectileController.
        GameObject projectile = GetGhostProjectile();
        if (projectile != null)
        {
            ProjectileController projectileComponent = projectile.GetComponent<ProjectileController>();
            projectileComponent.ShootTo(firePosition, targetLocation, detectorLocation, aoeType, detectionSize, damage, isCritical, isEffectTriggered, onDetectPrefabName, onDetectionCallback);
        }
    }

    /// <summary>
    /// Same as the position overload, but hands over transforms, so the projectile gets the live
    /// objects rather than fixed points.
    /// </summary>
    public virtual void ShootTo(Vector2 firePosition, Transform targetBody, Transform detectorTransform, Google2u.AOEType.rowIds aoeType, float detectionSize, float damage, bool isCritical, bool isEffectTriggered, string onDetectPrefabName, Action<object[]> onDetectionCallback)
    {
        GameObject projectile = GetGhostProjectile();
        if (projectile != null)
        {
            ProjectileController projectileComponent = projectile.GetComponent<ProjectileController>();
            projectileComponent.ShootTo(firePosition, targetBody, detectorTransform, aoeType, detectionSize, damage, isCritical, isEffectTriggered, onDetectPrefabName, onDetectionCallback);
        }
    }

    public virtual void StartSpray(Transform firePoint, Transform targetBody)
    {
        target.Play();
        // Stopping the previous tracking coroutine keeps two loops from fighting over this
        // transform when StartSpray is called again.
        if (startSprayCoroutine != null)
        {
            StopCoroutine(startSprayCoroutine);
        }
        startSprayCoroutine = SprayAt(firePoint, targetBody);
        StartCoroutine(startSprayCoroutine);
        AudioManager.Instance.PlaySoundEffect(sfxAudioId);
    }

    public virtual void StopSpray()
    {
        if (startSprayCoroutine != null)
        {
            StopCoroutine(startSprayCoroutine);
        }
        // A pending StopSpraying is cancelled and restarted, so the pooling happens once, after
        // the latest stop.
        if (stopSprayingCoroutine != null)
        {
            StopCoroutine(stopSprayingCoroutine);
        }
        stopSprayingCoroutine = StopSpraying();
        StartCoroutine(stopSprayingCoroutine);
        
    }

    protected virtual IEnumerator SprayAt(Transform firePoint, Transform targetBody)
    {
        // Tracking lasts only while the particle system reports it is playing.
        while (target.isPlaying)
        {
            transform.SetXY(firePoint.GetXY().x, firePoint.GetXY().y);
            Vector2 direction = targetBody.GetXY() - transform.GetXY();
            // Vector2.Angle is unsigned (0 to 180), so the sign comes from direction.y. For
            // example, (0, -1) gives 90 times back, a z rotation of -90.
            transform.localEulerAngles = Vector2.Angle(Vector2.right, direction) * (direction.y > 0 ? Vector3.forward : Vector3.back);
            yield return 0;
        }
    }

    protected virtual IEnumerator StopSpraying()
    {
        target.Stop();
        // Waits for the coroutine from target.WaitForParticlesDead to finish before pooling, so
        // particles already emitted are not cut off.
        yield return StartCoroutine(target.WaitForParticlesDead());
        ObjectPoolManager.Instance.RemoveObject(this.gameObject);
    }

    protected GameObject GetGhostProjectile()
    {
        return ObjectPoolManager.Instance.GetObjectByName<GameObject>(ghostProjectilePrefabName);
    }
}
