// Stand-in for CRI Sofdec's CriMana.MovieInfo: the header of the movie being played (frame rate in frames per 1000 seconds, as CRI gives it, length in frames, codec).
namespace CriMana
{
	public class MovieInfo
	{
		public uint framerateN;
		public uint totalFrames;
		public CodecType codecType;
	}
}
