// Stand-in for Unity's RenderSettings: keeps the scene's fog and lighting values the game sets.
namespace UnityEngine
{
	public static class RenderSettings
	{
		public static bool fog { get; set; }
		public static Color fogColor { get; set; }
		public static float fogDensity { get; set; }
		public static float ambientIntensity { get; set; }
		public static float reflectionIntensity { get; set; }

		static RenderSettings() { Reset(); }

		// A new start of the engine (EngineLoop.Reset) begins from the defaults again.
		internal static void Reset()
		{
			fog = false;
			fogColor = new Color(0.5f, 0.5f, 0.5f, 1f);
			fogDensity = 0.01f;
			ambientIntensity = 1f;
			reflectionIntensity = 1f;
		}
	}
}
