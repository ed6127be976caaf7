// Stand-in for Unity's GUILayoutOption: a layout hint passed to GUILayout calls.
namespace UnityEngine
{
	public sealed class GUILayoutOption
	{
		internal readonly string kind;
		internal readonly object value;

		internal GUILayoutOption(string kind, object value)
		{
			this.kind = kind;
			this.value = value;
		}
	}
}
