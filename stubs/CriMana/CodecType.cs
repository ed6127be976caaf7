// Stand-in for CRI Sofdec's CriMana.CodecType.
namespace CriMana
{
	public enum CodecType
	{
		SofdecPrime,
	}
}
