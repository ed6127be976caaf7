// Stand-in for Photon LoadBalancing's Room: a room on the stand-in Photon server, with the clients in it.
using System.Collections.Generic;

namespace ExitGames.Client.Photon.LoadBalancing
{
	public class Room
	{
		public string Name;
		public int MaxPlayers;
		internal readonly List<LoadBalancingClient> players = new List<LoadBalancingClient>();
		internal int lastActorNumber;

		public int PlayerCount
		{
			get { return players.Count; }
		}

		public string ToStringFull()
		{
			return "Room: '" + Name + "' " + PlayerCount + "/" + (MaxPlayers > 0 ? MaxPlayers.ToString() : "-") + " players";
		}
	}
}
