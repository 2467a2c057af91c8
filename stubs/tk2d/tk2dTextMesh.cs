// Stand-in for 2D Toolkit (tk2d): the text mesh, kept as its text and look (nothing is drawn).
using UnityEngine;

[RequireComponent(typeof(MeshRenderer))]
public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
	public Color color = Color.white;
	public Color color2 = Color.white;
	public bool useGradient;
	public Vector3 scale = Vector3.one;
	public int maxChars = 16;

	/// <summary>Builds the mesh from the text; there is no mesh here.</summary>
	public void Commit()
	{
	}
}
