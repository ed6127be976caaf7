// Stand-in for Unity's quality-setting enums (shadows, texture filtering, skin weights), with Unity's values.
namespace UnityEngine
{
	public enum ShadowQuality { Disable = 0, HardOnly = 1, All = 2 }

	public enum ShadowResolution { Low = 0, Medium = 1, High = 2, VeryHigh = 3 }

	public enum ShadowProjection { StableFit = 1 }

	public enum AnisotropicFiltering { Disable = 0, Enable = 1 }

	public enum BlendWeights { OneBone = 1, FourBones = 4 }
}
