// Stand-in for Unity UI's Dropdown: keeps the index of the chosen option; a new choice raises onValueChanged.
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Dropdown : Selectable
	{
		int chosen;
		public UnityEvent<int> onValueChanged = new UnityEvent<int>();

		public int value
		{
			get { return chosen; }
			set
			{
				if (value == chosen) return;
				chosen = value;
				onValueChanged.Invoke(chosen);
			}
		}
	}
}
