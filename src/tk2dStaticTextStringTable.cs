/*
 * On start, fills this object's text mesh with the one-based string-table entry stringTableIndex
 * and sets maxChars to its length.
 */
using UnityEngine;

public class tk2dStaticTextStringTable : MonoBehaviour {
	public int stringTableIndex = 1;
	
	void Start () {
		tk2dTextMesh textMesh = GetComponent<tk2dTextMesh>();
		string content = StringTable.GetString(stringTableIndex);
		textMesh.text = content;
		textMesh.maxChars = content.Length;
		textMesh.Commit();
	}
	

}
