/*
 * Gives one shared access point that starts the attached ShakeEffect with no argument.
 */
using UnityEngine;

[RequireComponent(typeof(ShakeEffect))]
public class CameraShake : MonoBehaviour
{
	private static CameraShake instance;
	private ShakeEffect shakeEffect;

	public static CameraShake Instance {
		get {
			if( instance == null)
			{
				// Adding the component runs Awake, which sets instance.
				instance = tk2dCamera.Instance.gameObject.AddComponent<CameraShake>();
			}
			return instance;
		}
	}

	void Awake ()
	{
		instance = this;
		shakeEffect = GetComponent<ShakeEffect>();
	}

	public void	Shake()
	{
		shakeEffect.Shaking(null);
	}
}
