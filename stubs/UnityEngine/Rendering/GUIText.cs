// Stand-in for Unity's legacy GUIText: the game only holds references to it.
namespace UnityEngine
{
	public class GUIText : Behaviour
	{
	}
}
