/*
 * Sends a player's buffered frame inputs in GZip-compressed form, together with how many past
 * frames they cover and the newest frame received. The compressed block starts with a three-byte
 * header: the input count, the past-frame count, and the offset of maxReceivedFrame from the
 * message's CurrentFrame as a signed byte. Each FrameInput follows, written by
 * FrameInput.AddToStream and read back in the same order by FrameInput.ReadFromStream.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using Assets.Scripts.ClientLogic.CommandBuffer;
using Assets.Scripts.GameState;
using Assets.Scripts.GameState.NetworkProtocol;
using Assets.Scripts.GameTransport;

[Serializable]
public struct FrameInputList {
  public FrameInput[] buffer;
  public int pastFrames;
  public long maxReceivedFrame;

  public FrameInputList(FrameInput[] buffer, int pastFrames, long maxReceivedFrame) {
    this.buffer = buffer;
    this.pastFrames = pastFrames;
    this.maxReceivedFrame = maxReceivedFrame;
  }
}

public class InputBufferMessage : NetworkMessage<FrameInputList> {

  public InputBufferMessage(int playerIndex, long currentFrame, FrameInput[] data, int pastFrames, long maxReceivedFrame) 
    : base(NetworkMessageType.InputBuffer, playerIndex, currentFrame, new FrameInputList(data, pastFrames, maxReceivedFrame), true) {
  }

  public InputBufferMessage(byte[] serializedNetworkMessage) 
    : base(serializedNetworkMessage) {
    if(MessageType != NetworkMessageType.InputBuffer) {
      throw new FormatException(string.Format("The message type was {0}, but it should have been {1}.", MessageType, NetworkMessageType.InputBuffer));
    }
  }

  protected override void AddToStream(BinaryWriter writer, FrameInputList data) {
    using(var outputStream = new GZipStream(writer.BaseStream, CompressionMode.Compress, true)) {
      using(var compressedWriter = new BinaryWriter(outputStream)) {
        // The count and pastFrames each take one byte, so only values from 0 to 255 round-trip
        // unchanged.
        compressedWriter.Write((byte)(data.buffer != null ? data.buffer.Length : 0));
        compressedWriter.Write((byte)data.pastFrames);
        // Stored relative to CurrentFrame: with CurrentFrame 1000 and maxReceivedFrame 995, the
        // byte holds -5 and the reader adds it back to get 995; only differences from -128 to 127
        // round-trip.
        compressedWriter.Write((sbyte)(data.maxReceivedFrame - CurrentFrame));
        for(int i = 0; data.buffer != null && i < data.buffer.Length; ++i) {
          FrameInput.AddToStream(compressedWriter, data.buffer[i]);
        }
      }
    }
  }

  protected override FrameInputList ReadFromStream(BinaryReader reader) {
    FrameInputList output;
    // Decompresses straight from the reader's base stream and leaves that stream open for the
    // caller.
    using(var inputStream = new GZipStream(reader.BaseStream, CompressionMode.Decompress, true)) {
      using(var compressedReader = new BinaryReader(inputStream)) {
        var size = compressedReader.ReadByte();
        var pastFrames = compressedReader.ReadByte();
        var maxReceivedFrame = CurrentFrame + compressedReader.ReadSByte();
        output = new FrameInputList(new FrameInput[size], pastFrames, maxReceivedFrame);
        for (int i = 0; i < output.buffer.Length; i++) {
          output.buffer[i] = FrameInput.ReadFromStream(compressedReader);
        }
      }
    }
    return output;
  }

  public override string ToString() {
    StringBuilder sb = new StringBuilder();
    sb.Append("{");
    int i = 0;
    // Separators go only between items, so there is no trailing comma.
    while(i < Data.buffer.Length) {
      if(i > 0) {
        sb.Append(", ");
      }
      sb.Append(Data.buffer[i].ToString());
      ++i;
    }
    sb.Append("}");
    return string.Format("[{0} | messageType = {1} | playerIndex = {2} | currentFrame = {3} | data = {4}]", GetType().ToString(), MessageType, PlayerIndex, CurrentFrame, sb.ToString());
  }
}
