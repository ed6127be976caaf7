// Stand-in for Unity Standard Assets' GlobalFog image effect: keeps its settings; nothing is drawn.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	public class GlobalFog : MonoBehaviour
	{
		public bool excludeFarPixels = true;
	}
}
