// Stand-in for Photon's EventData: an event a room member receives (its code and parameters).
using System.Collections.Generic;
using System.Linq;

namespace ExitGames.Client.Photon
{
	public class EventData
	{
		public byte Code;
		public Dictionary<byte, object> Parameters = new Dictionary<byte, object>();

		public string ToStringFull()
		{
			return "Event " + Code + ": {" + string.Join(", ", Parameters.Select(p => p.Key + "=" + p.Value).ToArray()) + "}";
		}
	}
}
