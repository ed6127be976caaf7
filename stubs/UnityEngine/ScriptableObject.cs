// Stand-in for Unity's ScriptableObject: a data object; CreateInstance calls its Awake and OnEnable.
using System;

namespace UnityEngine
{
	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
		public static ScriptableObject CreateInstance(Type type)
		{
			var so = NewUnawakened(type);
			Lifecycle.AwakenAsset(so);
			return so;
		}
		internal static ScriptableObject NewUnawakened(Type type)
		{
			var so = (ScriptableObject)Activator.CreateInstance(type, true);
			EngineLoop.RegisterAsset(so);
			return so;
		}
	}
}
