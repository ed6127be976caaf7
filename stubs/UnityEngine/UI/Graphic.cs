// Stand-in for Unity UI's Graphic: a UI element that keeps its colour.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public abstract class Graphic : UIBehaviour
	{
		public Color color = Color.white;
	}
}
