/*
 * On start, moves this particle system's renderer onto the named sorting layer, or the renderers
 * of every particle system beneath it when includingChild is set.
 */
using UnityEngine;

[RequireComponent (typeof(ParticleSystem))]
public class ParticleLayerSorting : MonoBehaviour {
	public bool includingChild = false;
	public string sortingLayerName = string.Empty;
	// Use this for initialization
	void Start () {
		if (includingChild) {
			// GetComponentsInChildren also returns this object's own system.
			ParticleSystem[] particles = GetComponentsInChildren<ParticleSystem>();
			foreach(var ps in particles)
			{
				ps.GetComponent<Renderer>().sortingLayerName = sortingLayerName;
			}
		}
		else
		{
			GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName = sortingLayerName;
		}
	}
}
