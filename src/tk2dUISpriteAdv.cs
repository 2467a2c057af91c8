/*
 * A thin wrapper that sets a tk2d sprite by name, and sets a label's text with its character limit
 * matched to the text's length.
 */
using UnityEngine;

public class tk2dUISpriteAdv : MonoBehaviour {

	public tk2dBaseSprite m_baseSprite;
	public tk2dTextMesh m_text;

	public void SetSprite(string spriteName)
	{
		m_baseSprite.SetSprite(spriteName);
	}
	
	public void SetText(string text)
	{
		Utils.Settk2dTextMesh(m_text, text);
	}
}
