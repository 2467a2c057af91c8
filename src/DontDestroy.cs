/*
 * Keeps this object alive across scene loads once the base initialization step has run.
 */
using UnityEngine;

public class DontDestroy : MonoBehaviourEx {
	protected override void OnInitStart() 
	{
		base.OnInitStart();
		DontDestroyOnLoad(this);
	}
}
