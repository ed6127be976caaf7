// Stand-in for UNET's NetworkReader: reads back, in order, the values a NetworkWriter wrote into a byte buffer.
using System;
using System.Text;

namespace UnityEngine.Networking
{
	public class NetworkReader
	{
		readonly byte[] buffer;
		readonly int length;
		int position;

		public NetworkReader(byte[] buffer) : this(buffer, 0, buffer.Length) { }

		/// <summary>
		/// Reading stops at the writer's Position here; Unity's reader spans the writer's whole
		/// backing array, so reads past the written bytes don't throw there.
		/// </summary>
		public NetworkReader(NetworkWriter writer) : this(writer.AsArray(), 0, writer.Position) { }

		internal NetworkReader(byte[] buffer, int offset, int length)
		{
			this.buffer = buffer;
			this.position = offset;
			this.length = offset + length;
		}

		public int Position { get { return position; } }
		public int Length { get { return length; } }

		public byte ReadByte()
		{
			if (position >= length)
				throw new IndexOutOfRangeException("NetworkReader:ReadByte out of range:" + ToString());
			return buffer[position++];
		}

		public bool ReadBoolean() { return ReadByte() == 1; }

		public ushort ReadUInt16() { return (ushort)(ReadByte() | (ReadByte() << 8)); }

		public short ReadInt16() { return (short)ReadUInt16(); }

		public uint ReadUInt32() { return (uint)(ReadByte() | (ReadByte() << 8) | (ReadByte() << 16) | (ReadByte() << 24)); }

		public int ReadInt32() { return (int)ReadUInt32(); }

		public byte[] ReadBytes(int count)
		{
			if (count < 0 || position + count > length)
				throw new IndexOutOfRangeException("NetworkReader:ReadBytes out of range: (" + count + ") " + ToString());
			byte[] bytes = new byte[count];
			Buffer.BlockCopy(buffer, position, bytes, 0, count);
			position += count;
			return bytes;
		}

		// A ushort count then the bytes; a count of 0 reads as an empty array.
		public byte[] ReadBytesAndSize() { return ReadBytes(ReadUInt16()); }

		public string ReadString()
		{
			int count = ReadUInt16();
			if (count == 0) return "";
			// Unity also throws for counts of 32768 or more; here any count within the buffer is
			// read.
			if (position + count > length)
				throw new IndexOutOfRangeException("ReadString out of range: (" + count + ") " + ToString());
			string value = Encoding.UTF8.GetString(buffer, position, count);
			position += count;
			return value;
		}

		public uint ReadPackedUInt32()
		{
			byte a0 = ReadByte();
			if (a0 < 241) return a0;
			byte a1 = ReadByte();
			if (a0 <= 248) return 240 + 256 * (uint)(a0 - 241) + a1;
			byte a2 = ReadByte();
			if (a0 == 249) return 2288 + 256 * (uint)a1 + a2;
			if (a0 == 250) return a1 | ((uint)a2 << 8) | ((uint)ReadByte() << 16);
			if (a0 == 251) return a1 | ((uint)a2 << 8) | ((uint)ReadByte() << 16) | ((uint)ReadByte() << 24);
			throw new IndexOutOfRangeException("ReadPackedUInt32() failure: " + a0);
		}

		public override string ToString()
		{
			return "NetBuf sz:" + length + " pos:" + position;
		}
	}
}
