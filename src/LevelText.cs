/*
 * Writes a level as a row of dots, one dot per level, at normal scale, or writes MAX at a smaller
 * scale for the top level.
 */
using UnityEngine;

public class LevelText : MonoBehaviour {

	public tk2dTextMesh textMesh;

	private const string LEVEL_INDICATOR = ".";
	private const string MAX_LEVEL_INDICATOR = "MAX";
	public Vector3 normalLevelTextSize = new Vector3 (0.3f, 0.3f, 1.0f);
	public Vector3 maxLevelTextSize = new Vector3 (0.15f, 0.15f, 1.0f);

	public void SetLevel(int level, bool isLevelMax = false)
	{
		string levelText = string.Empty;
		if (!isLevelMax) {
			// For level 3 this gives "..."; a level of zero or less gives an empty text.
			for (int i = 0; i < level; i++) {
				levelText += LEVEL_INDICATOR;
			}
			textMesh.scale = normalLevelTextSize;
		} else {
			levelText = MAX_LEVEL_INDICATOR;
			textMesh.scale = maxLevelTextSize;
		}
		textMesh.text = levelText;
	}

}
