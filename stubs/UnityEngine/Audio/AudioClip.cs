// Stand-in for Unity's AudioClip asset: a blank placeholder (sound plays through the Wwise stand-in).
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}
}
