// Stand-in for Unity's Light: keeps intensity, colour and shadow strength.
namespace UnityEngine
{
	public class Light : Behaviour
	{
		public float intensity = 1f;
		public Color color = Color.white;
		public float shadowStrength = 1f;
	}
}
