// Stand-in for CRI Sofdec's CriMana.MovieInfo: the header of the movie being played (frame rate in frames a second, length in frames, codec).
namespace CriMana
{
	public class MovieInfo
	{
		public uint framerateN;
		public uint totalFrames;
		public CodecType codecType;
	}
}
