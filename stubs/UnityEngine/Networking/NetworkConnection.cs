// Stand-in for UNET's NetworkConnection: one end of a connection. Send serializes the message to bytes; the bytes go
// over a loopback TCP socket to the other Player (or, for the host's own client, to the other end in this process), and
// the receiving end reads them back and calls the handler registered for the message type.
using System;
using System.Collections.Generic;
using System.Net.Sockets;

namespace UnityEngine.Networking
{
	public class NetworkConnection
	{
		readonly Dictionary<short, NetworkMessageDelegate> handlers;
		internal NetworkConnection peer;
		internal Action<NetworkConnection> onClosed;
		Socket socket;
		byte[] received = new byte[4096];
		int receivedCount;

		public int hostId = -1;
		public int connectionId = -1;
		public bool isReady;
		public string address;
		public float lastMessageTime;
		public NetworkError lastError;

		internal NetworkConnection(int connectionId, string address, Dictionary<short, NetworkMessageDelegate> handlers)
		{
			this.connectionId = connectionId;
			this.address = address;
			this.handlers = handlers;
		}

		public bool isConnected { get { return peer != null || socket != null; } }

		public void RegisterHandler(short msgType, NetworkMessageDelegate handler) { handlers[msgType] = handler; }

		public void UnregisterHandler(short msgType) { handlers.Remove(msgType); }

		public bool Send(short msgType, MessageBase msg) { return SendByChannel(msgType, msg, Channels.DefaultReliable); }

		// Every channel is delivered reliably and in order (TCP).
		public bool SendByChannel(short msgType, MessageBase msg, int channelId)
		{
			if (!isConnected)
			{
				lastError = NetworkError.WrongConnection;
				Debug.LogError("Send failed: connection " + connectionId + " is not connected");
				return false;
			}
			NetworkWriter writer = new NetworkWriter();
			writer.StartMessage(msgType);
			msg.Serialize(writer);
			writer.FinishMessage();
			byte[] bytes = writer.ToArray();
			if (socket == null)
			{
				NetworkConnection target = peer;
				LoopbackTransport.Post(() => target.Receive(bytes, 0, bytes.Length, channelId));
				return true;
			}
			try
			{
				socket.Send(bytes);
				return true;
			}
			catch (SocketException e)
			{
				Closed(NetworkError.Timeout);
				Debug.LogError("Send failed: " + e.Message);
				return false;
			}
		}

		void Receive(byte[] bytes, int offset, int count, int channelId)
		{
			if (!isConnected) return;
			lastMessageTime = Time.time;
			NetworkReader reader = new NetworkReader(bytes, offset, count);
			reader.ReadUInt16();
			short msgType = reader.ReadInt16();
			NetworkMessageDelegate handler;
			if (!handlers.TryGetValue(msgType, out handler))
			{
				Debug.LogError("Unknown message ID " + msgType + " connId:" + connectionId);
				return;
			}
			handler(new NetworkMessage { msgType = msgType, conn = this, reader = reader, channelId = channelId });
		}

		// Connect and Disconnect come as messages with no body; with no handler they pass unnoticed.
		internal void InvokeEvent(short msgType)
		{
			NetworkMessageDelegate handler;
			if (handlers.TryGetValue(msgType, out handler))
				handler(new NetworkMessage { msgType = msgType, conn = this, reader = new NetworkReader(new byte[0]) });
		}

		// From now on this end talks over the socket; the transport polls it each frame.
		internal void Attach(Socket connected)
		{
			socket = connected;
			socket.NoDelay = true;
			LoopbackTransport.sockets.Add(this);
		}

		// Reads what the socket has and hands on each whole message (4-byte header: body size, type); the other end
		// closing ends the connection.
		internal void Poll()
		{
			try
			{
				while (socket != null && socket.Poll(0, SelectMode.SelectRead))
				{
					int available = socket.Available;
					if (available == 0)
					{
						Closed(NetworkError.Ok);
						return;
					}
					if (received.Length < receivedCount + available)
						Array.Resize(ref received, Math.Max(received.Length * 2, receivedCount + available));
					receivedCount += socket.Receive(received, receivedCount, available, SocketFlags.None);
					int start = 0;
					while (receivedCount - start >= 4)
					{
						int size = 4 + (received[start] | (received[start + 1] << 8));
						if (receivedCount - start < size) break;
						Receive(received, start, size, Channels.DefaultReliable);
						start += size;
					}
					Buffer.BlockCopy(received, start, received, 0, receivedCount - start);
					receivedCount -= start;
				}
			}
			catch (SocketException)
			{
				Closed(NetworkError.Timeout);
			}
		}

		// Closes this end; the other end hears of it on the next frame.
		public void Disconnect()
		{
			isReady = false;
			CloseSocket();
			NetworkConnection other = peer;
			if (other == null) return;
			peer = null;
			LoopbackTransport.Post(() =>
			{
				if (other.peer == this) other.Closed(NetworkError.Ok);
			});
		}

		void CloseSocket()
		{
			if (socket == null) return;
			LoopbackTransport.sockets.Remove(this);
			try { socket.Shutdown(SocketShutdown.Both); } catch (SocketException) { }
			socket.Close();
			socket = null;
		}

		// The other end went away (or never answered): Disconnect handler, then the owner's bookkeeping.
		internal void Closed(NetworkError error)
		{
			CloseSocket();
			peer = null;
			isReady = false;
			lastError = error;
			InvokeEvent(MsgType.Disconnect);
			if (onClosed != null) onClosed(this);
		}

		public override string ToString()
		{
			return string.Format("hostId: {0} connectionId: {1} isReady: {2}", hostId, connectionId, isReady);
		}
	}
}
