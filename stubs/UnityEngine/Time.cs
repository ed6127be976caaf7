// Stand-in for Unity's Time: simulated clock advanced by EngineLoop in fixed steps (1/60 s by default) so runs repeat.
namespace UnityEngine
{
	public static class Time
	{
		internal const float defaultStep = 1f / 60f;
		internal static double timeD, unscaledTimeD, fixedTimeD;
		internal static float frameDelta, frameUnscaledDelta;
		internal static bool inFixedStep;
		internal static int frames;
		static float scale = 1f;
		static float fixedDelta = defaultStep;

		internal static float step = defaultStep;
		public static float timeScale { get { return scale; } set { scale = value < 0f ? 0f : value; } }
		public static float deltaTime { get { return inFixedStep ? fixedDelta : frameDelta; } }
		public static float unscaledDeltaTime { get { return frameUnscaledDelta; } }
		public static float fixedDeltaTime { get { return fixedDelta; } set { fixedDelta = value; } }
		public static float time { get { return inFixedStep ? (float)fixedTimeD : (float)timeD; } }
		/// <summary>
		/// Simulated unscaled time kept by the engine loop, unlike Unity, where this reads the real
		/// clock.
		/// </summary>
		public static float realtimeSinceStartup { get { return (float)unscaledTimeD; } }
		public static int frameCount { get { return frames; } }

		internal static void Reset()
		{
			timeD = unscaledTimeD = fixedTimeD = 0;
			frameDelta = frameUnscaledDelta = 0f;
			inFixedStep = false;
			frames = 0;
			scale = 1f;
			fixedDelta = defaultStep;
			step = defaultStep;
		}
	}
}
