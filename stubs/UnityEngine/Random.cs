// Stand-in for the engine (UnityEngine): a seedable random generator (xorshift128), the same sequence for the same seed.
namespace UnityEngine
{
	public static class Random
	{
		static int s_seed;
		static uint s0, s1, s2, s3;

		static Random()
		{
			seed = 0;
		}

		public static int seed
		{
			get
			{
				return s_seed;
			}
			set
			{
				s_seed = value;
				s0 = (uint)value;
				s1 = s0 * 1812433253u + 1u;
				s2 = s1 * 1812433253u + 1u;
				s3 = s2 * 1812433253u + 1u;
			}
		}

		static uint Next()
		{
			uint t = s0 ^ (s0 << 11);
			s0 = s1;
			s1 = s2;
			s2 = s3;
			s3 = s3 ^ (s3 >> 19) ^ t ^ (t >> 8);
			return s3;
		}

		// In [0, 1], both ends included.
		public static float value
		{
			get { return (Next() & 0x7FFFFFu) / (float)0x7FFFFF; }
		}

		// Both ends included; min may be greater than max.
		public static float Range(float min, float max)
		{
			return min + (max - min) * value;
		}

		// max excluded (min when they are equal); when min > max the result lies in (max, min].
		public static int Range(int min, int max)
		{
			if (min == max)
			{
				return min;
			}
			if (min < max)
			{
				return (int)(min + Next() % (uint)(max - min));
			}
			return (int)(min - Next() % (uint)(min - max));
		}
	}
}
