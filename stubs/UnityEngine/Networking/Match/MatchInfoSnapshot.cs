// Stand-in for UNET's MatchInfoSnapshot: one match as a match list shows it.
using UnityEngine.Networking.Types;

namespace UnityEngine.Networking.Match
{
	public class MatchInfoSnapshot
	{
		public NetworkID networkId { get; set; }
		public NodeID hostNodeId { get; set; }
		public string name { get; set; }
		public int averageEloScore { get; set; }
		public int maxSize { get; set; }
		public int currentSize { get; set; }
		public bool isPrivate { get; set; }
	}
}
