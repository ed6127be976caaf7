// Stand-in for Photon's OperationResponse: the answer to an operation the client sent (join or leave a room).
namespace ExitGames.Client.Photon
{
	public class OperationResponse
	{
		public byte OperationCode;
		public short ReturnCode;
		public string DebugMessage;

		public string ToStringFull()
		{
			return "OperationResponse " + OperationCode + ": ReturnCode: " + ReturnCode + " (" + DebugMessage + ")";
		}
	}
}
