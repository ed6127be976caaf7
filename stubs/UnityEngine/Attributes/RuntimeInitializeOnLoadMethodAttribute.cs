// Stand-in for Unity's RuntimeInitializeOnLoadMethod attribute: marks a static method to run once a run has started.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class RuntimeInitializeOnLoadMethodAttribute : Attribute
	{
	}
}
