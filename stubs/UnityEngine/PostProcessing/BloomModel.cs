// Stand-in for the Post-processing Stack v1 BloomModel: keeps whether bloom is on.
using System;

namespace UnityEngine.PostProcessing
{
	[Serializable]
	public class BloomModel : PostProcessingModel
	{
	}
}
