// Stand-in for Unity UI's Toggle: keeps the group it belongs to and whether it is on; a change raises onValueChanged.
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Toggle : Selectable
	{
		bool on;
		public ToggleGroup group;
		public UnityEvent<bool> onValueChanged = new UnityEvent<bool>();

		public bool isOn
		{
			get { return on; }
			set
			{
				if (value == on) return;
				on = value;
				onValueChanged.Invoke(on);
			}
		}
	}
}
