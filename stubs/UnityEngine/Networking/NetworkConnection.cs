// Stand-in for UNET's NetworkConnection: one end of a connection. Send serializes the message to bytes and hands them
// to the other end, which on the next frame reads them back and calls the handler registered for the message type.
using System;
using System.Collections.Generic;

namespace UnityEngine.Networking
{
	public class NetworkConnection
	{
		readonly Dictionary<short, NetworkMessageDelegate> handlers;
		internal NetworkConnection peer;
		internal Action<NetworkConnection> onClosed;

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

		public bool isConnected { get { return peer != null; } }

		public void RegisterHandler(short msgType, NetworkMessageDelegate handler) { handlers[msgType] = handler; }

		public void UnregisterHandler(short msgType) { handlers.Remove(msgType); }

		public bool Send(short msgType, MessageBase msg) { return SendByChannel(msgType, msg, Channels.DefaultReliable); }

		public bool SendByChannel(short msgType, MessageBase msg, int channelId)
		{
			NetworkConnection target = peer;
			if (target == null)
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
			LoopbackTransport.Post(() => target.Receive(bytes, channelId));
			return true;
		}

		void Receive(byte[] bytes, int channelId)
		{
			if (peer == null) return;
			lastMessageTime = Time.time;
			NetworkReader reader = new NetworkReader(bytes);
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

		// Closes this end; the other end hears of it on the next frame.
		public void Disconnect()
		{
			isReady = false;
			NetworkConnection other = peer;
			if (other == null) return;
			peer = null;
			LoopbackTransport.Post(() =>
			{
				if (other.peer == this) other.Closed(NetworkError.Ok);
			});
		}

		// The other end went away (or never answered): Disconnect handler, then the owner's bookkeeping.
		internal void Closed(NetworkError error)
		{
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
