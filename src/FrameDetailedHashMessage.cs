/*
 * Sends a per-field hash map for one frame as a GZip-compressed block. AddToStream compresses into
 * a static shared MemoryStream and then copies the result into the message writer. ReadFromStream
 * copies the reader's remaining bytes back into that same stream before decompressing them. The
 * block holds an Int32 entry count followed by pairs of a string key and an Int32 value. Both
 * directions reuse the static stream and buffer, so each call first rewinds them.
 */
using Assets.Scripts.GameState;
using static Assets.Scripts.GameState.GameStateCollector;
using Assets.Scripts.GameState.NetworkProtocol;
using Assets.Scripts.GameTransport;
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using UnityEngine;

public class FrameDetailedHashMessage : NetworkMessage<FieldHashMap> {
  /// <summary>
  /// Scratch stream for compressed bytes, shared by every instance and by both directions; it
  /// starts with a 16384-byte capacity and grows as needed.
  /// </summary>
  static MemoryStream sharedStream = new MemoryStream(128 * 128);
  static byte[] writeBuffer = new byte[8192];

  public FrameDetailedHashMessage(int playerIndex, long currentFrame, FieldHashMap data) : base(NetworkMessageType.FrameHashDetailed, playerIndex, currentFrame, data, false) {
  }

  /// <summary>
  /// The base constructor does the parsing; this constructor then rejects a byte array whose type
  /// field names a different message.
  /// </summary>
  public FrameDetailedHashMessage(byte[] serializedNetworkMessage) : base(serializedNetworkMessage) {
    if(MessageType != NetworkMessageType.FrameHashDetailed)  {
      throw new FormatException(String.Format("The message type was {0}, but it should have been {1}.", MessageType, NetworkMessageType.FrameHashDetailed));
    }
  }

  protected override void AddToStream(BinaryWriter writer, FieldHashMap buffer) {
    sharedStream.Position = 0;
    // leaveOpen is true, so disposing the GZip stream writes its footer without closing
    // sharedStream, and sharedStream's Position then marks the end of the compressed data.
    using (var outputStream = new GZipStream(sharedStream, CompressionMode.Compress, true)) {
      using(var compressedWriter = new BinaryWriter(outputStream)) {
        if(buffer == null) {
          compressedWriter.Write(0);
        } else {
          var count = buffer.Count;
          compressedWriter.Write(count);
          var enumerator = buffer.GetEnumerator();
          int index = 0;
          while(enumerator.MoveNext()) {
            // A null key is written as an empty string with value 0, so the number of pairs still
            // matches the count written above.
            if(enumerator.Current.Key != null) {
              compressedWriter.Write(enumerator.Current.Key);
              compressedWriter.Write(enumerator.Current.Value);
            } else {
              compressedWriter.Write(string.Empty);
              compressedWriter.Write(0);
            }
            ++index;
          }
          outputStream.Flush();
        }
      }
    }
    
    var length = sharedStream.Position;
    // Trims bytes left behind by an earlier, longer message, so the copy below stops at the end of
    // this message.
    sharedStream.SetLength(length);
    sharedStream.Position = 0;
    // Copies in 8192-byte chunks and stops on the first short read; 10000 compressed bytes take
    // one full 8192-byte read, then one of 1808.
    while(true) {
      var bytesRead = sharedStream.Read(writeBuffer, 0, writeBuffer.Length);
      writer.Write(writeBuffer, 0, bytesRead);
      if(bytesRead < writeBuffer.Length) {
        break;
      }
    }
      Debug.LogFormat("[GUTSMP] Send hash details frame {2}: {0} entries {1} bytes", buffer != null ? buffer.Count : 0, writer.BaseStream.Position, CurrentFrame);
  }

  protected override FieldHashMap ReadFromStream(BinaryReader reader) {
    var output = new FieldHashMap();
    // Any failure, such as corrupt GZip data or a truncated pair, is logged, and the entries read
    // so far are returned instead of an exception being thrown.
    try {
      sharedStream.Position = 0;
      while(true) {
        var bytesRead = reader.Read(writeBuffer, 0, writeBuffer.Length);
        sharedStream.Write(writeBuffer, 0, bytesRead);
        if(bytesRead < writeBuffer.Length) {
          break;
        }
      }
      sharedStream.Position = 0;

      using(var decompressionStream = new GZipStream(sharedStream, CompressionMode.Decompress, true)) {
        using(var decompressedReader = new BinaryReader(decompressionStream)) {
          var count = decompressedReader.ReadInt32();
          Debug.LogFormat("[GUTSMP] Received hash details frame {2}: {0} entries {1} bytes", count, reader.BaseStream.Length, CurrentFrame);
          for(int i = 0; i < count; ++i) {
            var key = decompressedReader.ReadString();
            var value = decompressedReader.ReadInt32();
            // Assigning through the indexer means a repeated key keeps only its last value; two
            // null keys, both sent as empty strings, are an example.
            output[key] = value;
          }
        }
      }
    } catch(Exception e) {
      Debug.LogError(e);
    }
    return output;
  }

  public override string ToString() {
    StringBuilder sb = new StringBuilder();
    sb.Append("{");
    // Every entry, including the last, is followed by a comma and a space.
    var enumerator = Data.GetEnumerator();
		while(enumerator.MoveNext()) {
      sb.Append(enumerator.Current.Key);
      sb.Append(" = ");
      sb.Append(enumerator.Current.Value);
      sb.Append(", ");
    }
    sb.Append("}");
    return string.Format("[{0} | messageType = {1} | playerIndex = {2} | currentFrame = {3} | data = {4}]", GetType().ToString(), MessageType, PlayerIndex, CurrentFrame, sb.ToString());
  }
}
