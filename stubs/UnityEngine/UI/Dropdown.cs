// Stand-in for Unity UI's Dropdown: keeps the index of the chosen option.
namespace UnityEngine.UI
{
	public class Dropdown : Selectable
	{
		public int value;
	}
}
