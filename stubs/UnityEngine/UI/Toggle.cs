// Stand-in for Unity UI's Toggle: keeps the group it belongs to.
namespace UnityEngine.UI
{
	public class Toggle : Selectable
	{
		public ToggleGroup group;
	}
}
