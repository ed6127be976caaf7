// Stand-in for Unity's Sprite asset: a blank placeholder that keeps its name.
namespace UnityEngine
{
	public class Sprite : Object
	{
	}
}
