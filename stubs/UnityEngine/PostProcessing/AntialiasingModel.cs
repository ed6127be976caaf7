// Stand-in for the Post-processing Stack v1 AntialiasingModel: keeps whether it is on and its FXAA preset.
using System;

namespace UnityEngine.PostProcessing
{
	[Serializable]
	public class AntialiasingModel : PostProcessingModel
	{
		public enum FxaaPreset
		{
			Default = 2
		}

		[Serializable]
		public struct FxaaSettings
		{
			public FxaaPreset preset;
		}

		[Serializable]
		public struct Settings
		{
			public FxaaSettings fxaaSettings;
		}

		[SerializeField] Settings m_Settings = new Settings { fxaaSettings = new FxaaSettings { preset = FxaaPreset.Default } };

		public Settings settings
		{
			get { return m_Settings; }
			set { m_Settings = value; }
		}
	}
}
