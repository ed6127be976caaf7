// Stand-in for Unity's QualitySettings: keeps every setting the game makes; the levels are the project's (named after QualitySettingsCustom).
namespace UnityEngine
{
	public static class QualitySettings
	{
		static readonly string[] levelNames = { "VeryLow", "Low", "Medium", "High", "VeryHigh", "Custom" };
		static int level = 4;

		public static string[] names { get { return (string[])levelNames.Clone(); } }

		public static int GetQualityLevel() { return level; }

		public static void SetQualityLevel(int index) { level = Mathf.Clamp(index, 0, levelNames.Length - 1); }

		public static int pixelLightCount { get; set; } = 4;
		public static int masterTextureLimit { get; set; }
		public static AnisotropicFiltering anisotropicFiltering { get; set; } = AnisotropicFiltering.Enable;
		public static bool softParticles { get; set; } = true;
		public static bool realtimeReflectionProbes { get; set; } = true;
		public static bool billboardsFaceCameraPosition { get; set; } = true;
		public static ShadowQuality shadows { get; set; } = ShadowQuality.All;
		public static ShadowResolution shadowResolution { get; set; } = ShadowResolution.High;
		public static ShadowProjection shadowProjection { get; set; } = ShadowProjection.StableFit;
		public static float shadowDistance { get; set; } = 150f;
		public static float shadowNearPlaneOffset { get; set; } = 3f;
		public static int shadowCascades { get; set; } = 4;
		public static float shadowCascade2Split { get; set; } = 1f / 3f;
		public static Vector3 shadowCascade4Split { get; set; } = new Vector3(0.0666667f, 0.2f, 0.4666667f);
		public static BlendWeights blendWeights { get; set; } = BlendWeights.FourBones;
		public static int vSyncCount { get; set; } = 1;
		public static float lodBias { get; set; } = 2f;
		public static int maximumLODLevel { get; set; }
		public static int particleRaycastBudget { get; set; } = 4096;
		public static int asyncUploadTimeSlice { get; set; } = 2;
		public static int asyncUploadBufferSize { get; set; } = 4;
	}
}
