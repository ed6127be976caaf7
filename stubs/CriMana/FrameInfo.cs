// Stand-in for CRI Sofdec's CriMana.FrameInfo: the frame shown; time counts in 1/framerateN seconds.
namespace CriMana
{
	public class FrameInfo
	{
		public ulong time;
	}
}
