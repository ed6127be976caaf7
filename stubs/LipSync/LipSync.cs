// Stand-in for RogoDigital's LipSync component: no face to animate; it keeps which LipSyncData it was told to play and whether it is playing.
using UnityEngine;

namespace RogoDigital.Lipsync
{
	public class LipSync : MonoBehaviour
	{
		public LipSyncData currentData;
		public bool isPlaying;

		public void Play(LipSyncData data)
		{
			currentData = data;
			isPlaying = true;
		}

		public void Stop(bool stopAudio)
		{
			isPlaying = false;
		}
	}
}
