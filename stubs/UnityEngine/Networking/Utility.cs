// Stand-in for UNET's Utility: keeps the access token of each match network.
using System.Collections.Generic;
using UnityEngine.Networking.Types;

namespace UnityEngine.Networking
{
	public static class Utility
	{
		static readonly Dictionary<NetworkID, NetworkAccessToken> tokens = new Dictionary<NetworkID, NetworkAccessToken>();

		public static void SetAccessTokenForNetwork(NetworkID netId, NetworkAccessToken accessToken) { tokens[netId] = accessToken; }

		public static NetworkAccessToken GetAccessTokenForNetwork(NetworkID netId)
		{
			NetworkAccessToken token;
			return tokens.TryGetValue(netId, out token) ? token : new NetworkAccessToken();
		}
	}
}
