// Stand-in for Unity's QualitySettings: keeps every setting the game makes; the levels are the project's (named after QualitySettingsCustom).
namespace UnityEngine
{
	public static class QualitySettings
	{
		static readonly string[] levelNames = { "VeryLow", "Low", "Medium", "High", "VeryHigh", "Custom" };
		static int level;

		public static string[] names { get { return (string[])levelNames.Clone(); } }

		public static int GetQualityLevel() { return level; }

		/// <summary>
		/// Switching level changes none of the settings below, unlike Unity, where a new level
		/// applies that level's settings.
		/// </summary>
		public static void SetQualityLevel(int index) { level = Mathf.Clamp(index, 0, levelNames.Length - 1); }

		/// <summary>
		/// Each setting here is only stored; in Unity, setting it also changes how the engine
		/// renders.
		/// </summary>
		public static int pixelLightCount { get; set; }
		public static int masterTextureLimit { get; set; }
		public static AnisotropicFiltering anisotropicFiltering { get; set; }
		public static bool softParticles { get; set; }
		public static bool realtimeReflectionProbes { get; set; }
		public static bool billboardsFaceCameraPosition { get; set; }
		public static ShadowQuality shadows { get; set; }
		public static ShadowResolution shadowResolution { get; set; }
		public static ShadowProjection shadowProjection { get; set; }
		public static float shadowDistance { get; set; }
		public static float shadowNearPlaneOffset { get; set; }
		public static int shadowCascades { get; set; }
		public static float shadowCascade2Split { get; set; }
		public static Vector3 shadowCascade4Split { get; set; }
		public static BlendWeights blendWeights { get; set; }
		public static int vSyncCount { get; set; }
		public static float lodBias { get; set; }
		public static int maximumLODLevel { get; set; }
		public static int particleRaycastBudget { get; set; }
		public static int asyncUploadTimeSlice { get; set; }
		public static int asyncUploadBufferSize { get; set; }

		static QualitySettings() { Reset(); }

		// A new start of the engine (EngineLoop.Reset) begins from the project's default level (VeryHigh) again.
		internal static void Reset()
		{
			level = 4;
			pixelLightCount = 4;
			masterTextureLimit = 0;
			anisotropicFiltering = AnisotropicFiltering.Enable;
			softParticles = true;
			realtimeReflectionProbes = true;
			billboardsFaceCameraPosition = true;
			shadows = ShadowQuality.All;
			shadowResolution = ShadowResolution.High;
			shadowProjection = ShadowProjection.StableFit;
			shadowDistance = 150f;
			shadowNearPlaneOffset = 3f;
			shadowCascades = 4;
			shadowCascade2Split = 1f / 3f;
			shadowCascade4Split = new Vector3(0.0666667f, 0.2f, 0.4666667f);
			blendWeights = BlendWeights.FourBones;
			vSyncCount = 1;
			lodBias = 2f;
			maximumLODLevel = 0;
			particleRaycastBudget = 4096;
			asyncUploadTimeSlice = 2;
			asyncUploadBufferSize = 4;
		}
	}
}
