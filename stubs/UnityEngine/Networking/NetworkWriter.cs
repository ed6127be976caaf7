// Stand-in for UNET's NetworkWriter: writes values little-endian into a growing byte buffer (strings as UTF-8 with a
// ushort byte count, packed uints as a 1-5 byte varint, messages framed as ushort size + short type + body).
using System;
using System.Text;

namespace UnityEngine.Networking
{
	public class NetworkWriter
	{
		const int MaxStringLength = 32 * 1024;

		byte[] buffer = new byte[64];
		int position;

		public int Position { get { return position; } }

		public byte[] ToArray()
		{
			byte[] copy = new byte[position];
			Buffer.BlockCopy(buffer, 0, copy, 0, position);
			return copy;
		}

		public byte[] AsArray() { return buffer; }

		public void SeekZero() { position = 0; }

		public void StartMessage(short msgType)
		{
			SeekZero();
			Write((ushort)0);
			Write(msgType);
		}

		// Fills in the body size (all after the 4-byte header) at the start of the message.
		public void FinishMessage()
		{
			ushort size = (ushort)(position - 4);
			buffer[0] = (byte)size;
			buffer[1] = (byte)(size >> 8);
		}

		void Reserve(int count)
		{
			if (position + count <= buffer.Length) return;
			int size = buffer.Length * 2;
			while (size < position + count) size *= 2;
			Array.Resize(ref buffer, size);
		}

		public void Write(byte value)
		{
			Reserve(1);
			buffer[position++] = value;
		}

		public void Write(bool value) { Write((byte)(value ? 1 : 0)); }

		public void Write(ushort value)
		{
			Write((byte)value);
			Write((byte)(value >> 8));
		}

		public void Write(short value) { Write((ushort)value); }

		public void Write(uint value)
		{
			Write((byte)value);
			Write((byte)(value >> 8));
			Write((byte)(value >> 16));
			Write((byte)(value >> 24));
		}

		public void Write(int value) { Write((uint)value); }

		public void Write(string value)
		{
			if (value == null)
			{
				Write((ushort)0);
				return;
			}
			byte[] bytes = Encoding.UTF8.GetBytes(value);
			if (bytes.Length >= MaxStringLength)
				throw new IndexOutOfRangeException("Serialize(string) too long: " + bytes.Length);
			Write((ushort)bytes.Length);
			WriteBytes(bytes, bytes.Length);
		}

		void WriteBytes(byte[] bytes, int count)
		{
			Reserve(count);
			Buffer.BlockCopy(bytes, 0, buffer, position, count);
			position += count;
		}

		// A ushort count then the bytes; null writes a count of 0.
		public void WriteBytesFull(byte[] bytes)
		{
			if (bytes == null)
			{
				Write((ushort)0);
				return;
			}
			if (bytes.Length > ushort.MaxValue)
				throw new IndexOutOfRangeException("NetworkWriter WriteBytesFull: buffer is too large (" + bytes.Length + ") bytes. The maximum buffer size is 64K bytes.");
			Write((ushort)bytes.Length);
			WriteBytes(bytes, bytes.Length);
		}

		public void WriteBytesAndSize(byte[] bytes, int count)
		{
			if (bytes == null || count == 0)
			{
				Write((ushort)0);
				return;
			}
			Write((ushort)count);
			WriteBytes(bytes, count);
		}

		// Variable length: 0-240 in one byte, up to 2287 in two, up to 67823 in three, else a marker and 3 or 4 bytes.
		public void WritePackedUInt32(uint value)
		{
			if (value <= 240)
			{
				Write((byte)value);
			}
			else if (value <= 2287)
			{
				Write((byte)((value - 240) / 256 + 241));
				Write((byte)((value - 240) % 256));
			}
			else if (value <= 67823)
			{
				Write((byte)249);
				Write((byte)((value - 2288) / 256));
				Write((byte)((value - 2288) % 256));
			}
			else if (value <= 16777215)
			{
				Write((byte)250);
				Write((byte)value);
				Write((byte)(value >> 8));
				Write((byte)(value >> 16));
			}
			else
			{
				Write((byte)251);
				Write(value);
			}
		}
	}
}
