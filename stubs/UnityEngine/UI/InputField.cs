// Stand-in for Unity UI's InputField: keeps the text typed into it.
namespace UnityEngine.UI
{
	public class InputField : Selectable
	{
		public string text = "";
	}
}
