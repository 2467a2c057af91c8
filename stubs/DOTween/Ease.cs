// Stand-in for DOTween (DG.Tweening): the ease types and the easing curves the game names.
using System;

namespace DG.Tweening
{
	public enum Ease
	{
		Unset,
		Linear,
		InSine,
		OutSine,
		InOutSine,
		InQuad,
		OutQuad,
		InOutQuad,
		InCubic,
		OutCubic,
		InOutCubic,
		InQuart,
		OutQuart,
		InOutQuart,
		InQuint,
		OutQuint,
		InOutQuint,
		InExpo,
		OutExpo,
		InOutExpo,
		InCirc,
		OutCirc,
		InOutCirc,
		InElastic,
		OutElastic,
		InOutElastic,
		InBack,
		OutBack,
		InOutBack,
		InBounce,
		OutBounce,
		InOutBounce,
		Flash,
		InFlash,
		OutFlash,
		InOutFlash,
		INTERNAL_Zero,
		INTERNAL_Custom
	}

	internal static class EaseManager
	{
		const float BackOvershoot = 1.70158f;
		const float ElasticPeriod = 0.3f;

		// Eased progress for a linear progress t in 0..1 (Back and Elastic overshoot). Eases without a curve
		// here fall back to OutQuad, the default ease.
		internal static float Evaluate(Ease ease, float t)
		{
			switch (ease)
			{
				case Ease.Linear:
					return t;
				case Ease.InSine:
					return 1f - (float)Math.Cos(t * Math.PI / 2);
				case Ease.OutSine:
					return (float)Math.Sin(t * Math.PI / 2);
				case Ease.InOutSine:
					return -0.5f * ((float)Math.Cos(Math.PI * t) - 1f);
				case Ease.InQuad:
					return t * t;
				case Ease.InOutQuad:
					return t < 0.5f ? 2f * t * t : 1f - 2f * (1f - t) * (1f - t);
				case Ease.InCubic:
					return t * t * t;
				case Ease.OutCubic:
					return 1f - (1f - t) * (1f - t) * (1f - t);
				case Ease.InQuint:
					return t * t * t * t * t;
				case Ease.OutQuint:
					return 1f - (float)Math.Pow(1f - t, 5);
				case Ease.InExpo:
					return t <= 0f ? 0f : (float)Math.Pow(2, 10 * (t - 1f));
				case Ease.OutExpo:
					return t >= 1f ? 1f : 1f - (float)Math.Pow(2, -10 * t);
				case Ease.InBack:
					return t * t * ((BackOvershoot + 1f) * t - BackOvershoot);
				case Ease.OutBack:
					t -= 1f;
					return t * t * ((BackOvershoot + 1f) * t + BackOvershoot) + 1f;
				case Ease.OutElastic:
					if (t <= 0f || t >= 1f)
					{
						return t <= 0f ? 0f : 1f;
					}
					return (float)(Math.Pow(2, -10 * t) * Math.Sin((t - ElasticPeriod / 4f) * (2 * Math.PI) / ElasticPeriod) + 1);
				case Ease.OutBounce:
					return OutBounce(t);
				// InOutCubic, the Quart, Circ and InOut Expo eases, InElastic, InOutElastic,
				// InOutBack, InBounce, InOutBounce and the Flash eases all get the OutQuad curve
				// in this stub, unlike DOTween, which gives each its own curve.
				default:
					return 1f - (1f - t) * (1f - t);
			}
		}

		static float OutBounce(float t)
		{
			if (t < 1f / 2.75f)
			{
				return 7.5625f * t * t;
			}
			if (t < 2f / 2.75f)
			{
				t -= 1.5f / 2.75f;
				return 7.5625f * t * t + 0.75f;
			}
			if (t < 2.5f / 2.75f)
			{
				t -= 2.25f / 2.75f;
				return 7.5625f * t * t + 0.9375f;
			}
			t -= 2.625f / 2.75f;
			return 7.5625f * t * t + 0.984375f;
		}
	}
}
