// Stand-in for the Post-processing Stack v1 PostProcessingModel: an effect of a profile that is on or off.
using System;

namespace UnityEngine.PostProcessing
{
	[Serializable]
	public abstract class PostProcessingModel
	{
		public bool enabled;
	}
}
