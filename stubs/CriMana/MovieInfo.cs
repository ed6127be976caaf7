// Stand-in for CRI Sofdec's CriMana.MovieInfo: the header of the movie being played (frame rate in thousandths of a frame a second, 30000 for 30 fps, as the game's totalFrames * 1000 / framerateN gives seconds; length in frames; codec).
namespace CriMana
{
	public class MovieInfo
	{
		public uint framerateN;
		public uint totalFrames;
		public CodecType codecType;
	}
}
