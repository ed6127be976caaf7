// The game's network message base (missing from src): the binary form of FrameHashMessage, FrameDetailedHashMessage and InputBufferMessage.
using System.IO;

/// <summary>
/// Serialize writes the message type (one byte), the player index (Int32) and the current frame
/// (Int64), then the subclass's payload through AddToStream. The byte[] constructor reads the same
/// header and then the payload through ReadFromStream, so the payload is always the last part
/// and may read to the end. unreliable is true for a message that repeats its data (the input
/// buffer re-sends past frames), so losing one costs nothing.
/// </summary>
public abstract class NetworkMessage<T>
{
    public NetworkMessageType MessageType { get; private set; }
    public int PlayerIndex { get; private set; }
    public long CurrentFrame { get; private set; }
    public T Data { get; private set; }
    public bool Unreliable { get; private set; }

    protected NetworkMessage(NetworkMessageType messageType, int playerIndex, long currentFrame, T data, bool unreliable)
    {
        MessageType = messageType;
        PlayerIndex = playerIndex;
        CurrentFrame = currentFrame;
        Data = data;
        Unreliable = unreliable;
    }

    protected NetworkMessage(byte[] serializedNetworkMessage)
    {
        using (MemoryStream stream = new MemoryStream(serializedNetworkMessage))
        using (BinaryReader reader = new BinaryReader(stream))
        {
            MessageType = (NetworkMessageType)reader.ReadByte();
            PlayerIndex = reader.ReadInt32();
            CurrentFrame = reader.ReadInt64();
            Data = ReadFromStream(reader);
        }
    }

    protected abstract void AddToStream(BinaryWriter writer, T data);

    protected abstract T ReadFromStream(BinaryReader reader);

    public byte[] Serialize()
    {
        using (MemoryStream stream = new MemoryStream())
        using (BinaryWriter writer = new BinaryWriter(stream))
        {
            writer.Write((byte)MessageType);
            writer.Write(PlayerIndex);
            writer.Write(CurrentFrame);
            writer.Flush();
            AddToStream(writer, Data);
            writer.Flush();
            return stream.ToArray();
        }
    }
}
