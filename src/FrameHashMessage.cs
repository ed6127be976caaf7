/*
 * Carries a single Int32 frame hash, written as exactly four bytes and read back with ReadInt32;
 * the byte-array constructor refuses any message whose decoded type is not FrameHash.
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
using UnityEngineInternal;

public class FrameHashMessage : NetworkMessage<int> {
  public FrameHashMessage(int playerIndex, long currentFrame, int data) : base(NetworkMessageType.FrameHash, playerIndex, currentFrame, data, false) {
  }

  /// <summary>
  /// Decoding happens in the base constructor; this one only checks the type afterwards and throws
  /// FormatException on a mismatch.
  /// </summary>
  public FrameHashMessage(byte[] serializedNetworkMessage) : base(serializedNetworkMessage) {
    if(MessageType != NetworkMessageType.FrameHash)  {
      throw new FormatException(String.Format("The message type was {0}, but it should have been {1}.", MessageType, NetworkMessageType.FrameHash));
    }
  }

  protected override void AddToStream(BinaryWriter writer, int data) {
    writer.Write(data);
  }

  protected override int ReadFromStream(BinaryReader reader) {
    int output = reader.ReadInt32();
    return output;
  }

  public override string ToString() {
    StringBuilder sb = new StringBuilder();
    sb.Append("{");
    // Data is an int, so the braces hold just its decimal value.
    sb.Append(Data.ToString());
    sb.Append("}");
    return string.Format("[{0} | messageType = {1} | playerIndex = {2} | currentFrame = {3} | data = {4}]", GetType().ToString(), MessageType, PlayerIndex, CurrentFrame, sb.ToString());
  }
}
