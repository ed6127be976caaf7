// Stand-in for Unity's Random: one shared generator (System.Random) that InitState reseeds.
namespace UnityEngine
{
	public static class Random
	{
		static System.Random generator = new System.Random();

		public static void InitState(int seed) { generator = new System.Random(seed); }

		// A float in [0, 1], both ends included, as in Unity.
		public static float value { get { return generator.Next(0, 0x1000001) / (float)0x1000000; } }

		// Min included, max included.
		public static float Range(float min, float max) { return min + (max - min) * value; }

		// Min included, max excluded; Range(n, n) is n, and with max < min the result is in (max, min].
		public static int Range(int min, int max)
		{
			if (min == max) return min;
			if (min < max) return generator.Next(min, max);
			return max + 1 + generator.Next(0, min - max);
		}
	}
}
