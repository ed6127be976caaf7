// Stand-in for Unity UI's Slider: keeps its value.
namespace UnityEngine.UI
{
	public class Slider : Selectable
	{
		public float value;
	}
}
