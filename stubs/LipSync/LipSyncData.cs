// Stand-in for RogoDigital's LipSyncData asset: a lip-sync clip (its phoneme data is art and is not kept).
using UnityEngine;

namespace RogoDigital.Lipsync
{
	public class LipSyncData : ScriptableObject
	{
	}
}
