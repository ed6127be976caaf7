// Stand-in for UNET's MatchInfo: what a member needs to reach a match it created or joined.
using UnityEngine.Networking.Types;

namespace UnityEngine.Networking.Match
{
	public class MatchInfo
	{
		public string address { get; set; }
		public int port { get; set; }
		public int domain { get; set; }
		public NetworkID networkId { get; set; }
		public NetworkAccessToken accessToken { get; set; }
		public NodeID nodeId { get; set; }
		public bool usingRelay { get; set; }

		public override string ToString()
		{
			return string.Format("{0} @ {1}:{2} [{3},{4}]", networkId, address, port, usingRelay, nodeId);
		}
	}
}
