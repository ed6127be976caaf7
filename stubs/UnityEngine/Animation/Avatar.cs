// Stand-in for Unity's Avatar asset: a blank placeholder (no skeleton here).
namespace UnityEngine
{
	public class Avatar : Object
	{
	}
}
