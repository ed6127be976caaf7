// Stand-in for Unity UI's Button: a click raises onClick.
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Button : Selectable
	{
		public UnityEvent onClick = new UnityEvent();
	}
}
