// Stand-in for UNET's NetworkAccessToken: the 64 bytes that let a member into a match.
using System;

namespace UnityEngine.Networking.Types
{
	public class NetworkAccessToken
	{
		public byte[] array;

		public NetworkAccessToken() { array = new byte[64]; }

		public NetworkAccessToken(byte[] array) { this.array = array; }

		public bool IsValid()
		{
			if (array == null || array.Length != 64) return false;
			foreach (byte b in array)
				if (b != 0) return true;
			return false;
		}

		public string GetByteString() { return Convert.ToBase64String(array); }
	}
}
