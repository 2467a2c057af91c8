// Stand-in for the engine (UnityEngine): a colour gradient, linear between its colour keys.
using System;

namespace UnityEngine
{
	[Serializable]
	public struct GradientColorKey
	{
		public Color color;
		public float time;

		public GradientColorKey(Color color, float time)
		{
			this.color = color;
			this.time = time;
		}
	}

	// Keys are in time order; white when there are none.
	[Serializable]
	public class Gradient
	{
		public GradientColorKey[] colorKeys = new GradientColorKey[0];

		public Color Evaluate(float time)
		{
			if (colorKeys == null || colorKeys.Length == 0)
			{
				return Color.white;
			}
			if (time <= colorKeys[0].time)
			{
				return colorKeys[0].color;
			}
			for (int i = 1; i < colorKeys.Length; i++)
			{
				GradientColorKey a = colorKeys[i - 1];
				GradientColorKey b = colorKeys[i];
				if (time <= b.time)
				{
					return Color.Lerp(a.color, b.color, b.time > a.time ? (time - a.time) / (b.time - a.time) : 1f);
				}
			}
			return colorKeys[colorKeys.Length - 1].color;
		}
	}
}
