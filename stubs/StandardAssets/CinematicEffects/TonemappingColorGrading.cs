// Stand-in for Unity's Cinematic Effects TonemappingColorGrading: an image effect the game switches on and off; nothing is drawn.
using UnityEngine;

namespace UnityStandardAssets.CinematicEffects
{
	public class TonemappingColorGrading : MonoBehaviour
	{
	}
}
