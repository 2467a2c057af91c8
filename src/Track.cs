/*
 * Marks one waypoint area of a path as the box of a disabled BoxCollider2D and hands out random
 * points from the central part of that box.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider2D))]
public class Track : MonoBehaviour
{
    #region Constants
    private const float BOUND_OFFSET = 0.8f;
    #endregion

    private BoxCollider2D collider2d;

    #region Monobehaviours
    private void Awake()
    {
        collider2d = GetComponent<BoxCollider2D>();
        // Disabled so the box takes no part in collisions; only its size is read.
        collider2d.enabled = false;
    }
    #endregion

    #region Public Methods
    /// <summary>
    /// Gets the location of track.
    /// </summary>
    public Vector2 GetLocation()
    {
        Vector2 randomPosition = GetRandomBoxPosition();
        // Subtracting half the size centres the corner-based point on the transform; the
        // collider's offset is not used.
        randomPosition -= collider2d.size / 2;
        randomPosition += transform.GetXY();

        return randomPosition;
    }
    #endregion

    #region Private Methods
    /// <summary>
    /// Gets the random position.
    /// </summary>
    /// <returns>The random position.</returns>
    private Vector2 GetRandomBoxPosition()
    {
        Vector2 colliderPosition = collider2d.size;
        // Keeps the middle 80%: size (2,1) gives x in 0.2–1.8 and y in 0.1–0.9, so a centred point
        // lies within ±0.8 and ±0.4 of the track.
        Vector2 minPosition = colliderPosition * ((1 - BOUND_OFFSET) / 2);

        colliderPosition *= (1 + BOUND_OFFSET) / 2;

        return new Vector2(Random.Range(minPosition.x, colliderPosition.x), Random.Range(minPosition.y, colliderPosition.y));
    }
    #endregion

    #region Monobehaviours
    private void OnDrawGizmos()
    {
        Gizmos.color = Color.red;
        // Reads the component directly because the cached field is set only in Awake.
        Vector2 size = GetComponent<BoxCollider2D>().size;
        Gizmos.DrawWireCube(transform.position, new Vector3(size.x, size.y, 1));
    }
    #endregion
}
