/*
 * Serializable path entry: id, ordered tracks and gizmo drawing flag.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class TrackPath
{
	public PathEditorStyle id;
	public List<Track> tracksList;

	public bool isDebug;
}
