// Stand-in for Unity UI's Selectable: the base of the UI controls a player can select.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Selectable : UIBehaviour
	{
	}
}
