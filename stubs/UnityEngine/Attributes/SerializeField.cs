// Stand-in for Unity's SerializeField attribute: marks a private field that Unity stores (AssetReader and Instantiate carry it).
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}
}
