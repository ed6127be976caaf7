// Stand-in for Unity's UnityEngine.Scripting.Preserve: a marker telling the stripper to keep a type; nothing reads it here.
using System;

namespace UnityEngine.Scripting
{
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Field | AttributeTargets.Property)]
	public class PreserveAttribute : Attribute
	{
	}
}
