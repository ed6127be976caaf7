// Stand-in for Photon LoadBalancing's Room: a room on the stand-in Photon server (RoomStore), with the actor numbers of
// the clients in it as this client last saw them.
using System.Collections.Generic;

namespace ExitGames.Client.Photon.LoadBalancing
{
	public class Room
	{
		public string Name;
		public int MaxPlayers;
		internal readonly List<int> actors = new List<int>();

		public int PlayerCount
		{
			get { return actors.Count; }
		}

		public string ToStringFull()
		{
			return "Room: '" + Name + "' " + PlayerCount + "/" + (MaxPlayers > 0 ? MaxPlayers.ToString() : "-") + " players";
		}
	}
}
