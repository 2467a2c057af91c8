/*
 * Holds the level's enemy paths, each an ordered list of Track areas, and turns them into waypoint
 * arrays for villains, either for a random path or for the path with a given id, with one random
 * point per track. Init marks the first and last track of each path with a pooled VortexPoint.
 * Setting ShowPath starts a loop that launches one pooled PathIndicator per path every second.
 * Each indicator runs as its own coroutine, hopping from track to track at a fixed speed, and
 * returns to the pool at the end. Paths flagged isDebug are drawn as editor gizmos.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PathController : MonoSingleton<PathController>
{
    #region Constants
    /// <summary>
    /// Seconds between waves of indicators.
    /// </summary>
    private const float PATH_INDICATOR_INTERVAL = 1;
    /// <summary>
    /// World units per second that an indicator moves; MoveToDestination turns this into a Lerp
    /// fraction.
    /// </summary>
    private const float PATH_INDICATOR_TWEEN_SPEED = 20;
    #endregion

    #region Serializable Fields
    public List<TrackPath> pathList;
    private bool isShowPath;
    #endregion

    #region For Developer
    public bool ShowPath
    {
        get
        {
            return isShowPath;
        }
        set
        {
            isShowPath = value;
            // Turning this off stops only new indicators; those already travelling run as separate
            // coroutines and finish their route.
            SetVisiblePathTrack(isShowPath);
        }
    }
    #endregion

    private void OnDestroy()
    {
        StopCoroutine("CreatePathIndicatorByInterval");
    }

    public void Init()
    {
        for (int pathIndex = 0; pathIndex < pathList.Count; pathIndex++)
        {
            TrackPath currentPath = pathList[pathIndex];

            // Paths with fewer than two tracks get no vortex markers; each call adds another pair
            // to every longer path.
            if (currentPath.tracksList.Count >= 2)
            {
                Track startPoint = currentPath.tracksList[0];
                Track endPoint = currentPath.tracksList[currentPath.tracksList.Count - 1];

                GameObject startVortexPoint = ObjectPoolManager.Instance.GetObjectByName<GameObject>("VortexPoint", true);
                startVortexPoint.transform.parent = startPoint.transform;
                startVortexPoint.transform.localPosition = Vector3.zero;

                GameObject endVortexPoint = ObjectPoolManager.Instance.GetObjectByName<GameObject>("VortexPoint", true);
                endVortexPoint.transform.parent = endPoint.transform;
                endVortexPoint.transform.localPosition = Vector3.zero;
            }
        }
    }

    #region Method - public Vector2[] GetRandomPath()
    /// <summary>
    /// Get path of villain
    /// </summary>
    public Vector2[] GetRandomPath()
    {
        List<Vector2> pathPositionList = new List<Vector2>();

        // A null or empty list returns an empty array.
        if (pathList == null || pathList.Count == 0)
        {
            return pathPositionList.ToArray();
        }

        // The integer overload excludes the upper bound, so each index from 0 to Count-1 is
        // equally likely.
        int randomPathIndex = Random.Range(0, pathList.Count);
        TrackPath trackPath = pathList[randomPathIndex];

        if (trackPath.tracksList != null)
        {
            foreach (Track track in trackPath.tracksList)
            {
                // GetLocation draws a fresh random point each call, so the same path yields
                // different waypoints every time.
                pathPositionList.Add(track.GetLocation());
            }
        }

        return pathPositionList.ToArray();
    }
    #endregion

    #region Method - public Vector2[] GetPathById(PathEditorStyle pathId)
    /// <summary>
    /// Get path of villain with specific path id.
    /// </summary>
    /// <param name="pathId">id of path.</param>
    public Vector2[] GetPathById(PathEditorStyle pathId)
	{
        List<Vector2> pathPositionList = new List<Vector2>();
        bool isAvailable = false;

        if (pathList == null)
        {
            return pathPositionList.ToArray();
        }

        foreach (TrackPath trackPath in pathList)
		{
			// Only the first path with a matching id is used; later duplicates are ignored.
			if (trackPath.id == pathId)
			{
                isAvailable = true;

				if (trackPath.tracksList != null)
				{
					foreach (Track track in trackPath.tracksList)
					{
						pathPositionList.Add(track.GetLocation());
					}
				}
				break;
			}
		}

        // A missing id logs a warning and returns an empty array; a match whose track list is null
        // returns empty without a warning.
        if (!isAvailable)
        {
            Debug.LogWarning(string.Format("TrackPath name [{0}] not found in path list", pathId));
        }
		return pathPositionList.ToArray();
	}
    #endregion

    #region Method - private void SetVisiblePathTrack(bool isVisible)
    /// <summary>
    /// Setup path indicator that move across path.
    /// </summary>
    /// <param name="isVisible"></param>
    private void SetVisiblePathTrack(bool isVisible)
    {
        if (isVisible)
        {
            StartCoroutine("CreatePathIndicatorByInterval");
        }
        else
        {
            StopCoroutine("CreatePathIndicatorByInterval");
        }
    }

    private IEnumerator CreatePathIndicatorByInterval()
    {
        while (true)
        {
            for (int pathIndex = 0; pathIndex < pathList.Count; pathIndex++)
            {
                // Each indicator gets its own coroutine, so this loop never waits for them, and
                // indicators on one path overlap when its route takes longer than a second.
                StartCoroutine("SetupPathIndicatorTransition", pathList[pathIndex]);
            }

            yield return new WaitForSeconds(PATH_INDICATOR_INTERVAL);
        }
    }

    private IEnumerator SetupPathIndicatorTransition(TrackPath currentPath)
    {
        GameObject newPathIndicator = ObjectPoolManager.Instance.GetObjectByName<GameObject>("PathIndicator", true);

        if (currentPath.tracksList.Count > 0)
        {
            // Assign first position.
            newPathIndicator.transform.position = currentPath.tracksList[0].transform.position;

            for (int trackIndex = 1; trackIndex < currentPath.tracksList.Count; trackIndex++)
            {
                // Yielding on each nested move runs the hops one after another.
                yield return StartCoroutine(MoveToDestination(newPathIndicator, currentPath.tracksList[trackIndex].transform.GetXY()));
            }
        }

        // With an empty track list the indicator goes straight back to the pool.
        OnPathIndicatorReachedDestination(newPathIndicator);
    }

    private IEnumerator MoveToDestination(GameObject target, Vector2 destinationPoint)
    {
        Vector2 direction = destinationPoint - target.transform.GetXY();
        float angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg;
        // Faces the indicator along the segment by rotating about the z axis, once per hop.
        target.transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);

        float distance = Vector2.Distance(target.transform.GetXY(), destinationPoint);
        // The check uses the distance measured before the last step, so the loop ends on the frame
        // after arrival, when the recomputed distance is zero.
        while (distance > 0)
        {
            distance = Vector2.Distance(target.transform.GetXY(), destinationPoint);
            // The fraction speed × deltaTime / distance moves a fixed 20 × deltaTime units per
            // frame: distance 10 and deltaTime 0.02 give t 0.04 and a 0.4 unit step. When the
            // remaining gap is shorter than the step, t exceeds 1, Lerp clamps it, and the
            // indicator lands exactly on the point.
            Vector2 newPosition = Vector2.Lerp(target.transform.GetXY(), destinationPoint, PATH_INDICATOR_TWEEN_SPEED * Time.deltaTime / distance);

            target.transform.SetXY(newPosition.x, newPosition.y);

            yield return 0;
        }
    }

    private void OnPathIndicatorReachedDestination(GameObject target)
    {
        ObjectPoolManager.Instance.RemoveObject(target, 0f);
    }
    #endregion

    #region Monobehaviours
    void OnDrawGizmos()
	{
		// Eight colours; a ninth path takes the first colour again.
		Color[] colors = new Color[]{ Color.black, Color.blue, Color.cyan, Color.gray, Color.green, Color.magenta, Color.red, Color.yellow };

		for( int i = 0; i < pathList.Count; i++)
		{
            if (pathList[i].isDebug)
            {
                Gizmos.color = colors[i % colors.Length];
                for (int j = 0; j < pathList[i].tracksList.Count; j++)
                {
                    // Lines join consecutive tracks, so a path of n tracks gets n-1 segments.
                    if (j < pathList[i].tracksList.Count - 1)
                    {
                        Track startPoint = pathList[i].tracksList[j];
                        Track endPoint = pathList[i].tracksList[j + 1];
                        Gizmos.DrawLine(startPoint.transform.position, endPoint.transform.position);
                    }
                }
            }
        }	
	}
	#endregion
}
