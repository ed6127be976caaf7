// Stand-in for Unity's GUILayoutOption: a layout hint passed to GUILayout calls (nothing is laid out here).
namespace UnityEngine
{
	public sealed class GUILayoutOption
	{
		internal GUILayoutOption() { }
	}
}
