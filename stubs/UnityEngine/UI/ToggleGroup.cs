// Stand-in for Unity UI's ToggleGroup: the component Toggles name as their group.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class ToggleGroup : UIBehaviour
	{
	}
}
