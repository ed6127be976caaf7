// Stand-in for UFE's RemotePlayerController: the online player on the other machine. It keeps the inputs that arrive in
// the peer's InputBufferMessages by frame and gives the fight each frame's inputs once they have arrived. It also checks
// the peer's frame hashes (FrameHashMessage) against this side's state of the same frame: on a difference it sends this
// side's field hashes (FrameDetailedHashMessage) and reports the desync to the matchmaking; the peer's field hashes, when
// they come, are compared field by field and the fields that differ are written to the network log.
using System.Collections.Generic;
using Assets.Scripts.GameState;
using UnityEngine;

public class RemotePlayerController : NetworkController
{
	public long maxReceivedFrame = -1;
	readonly Dictionary<long, int> peerHashes = new Dictionary<long, int>();

	public void OnMessageReceived(byte[] message, NetworkMessageInfo info)
	{
		if (message == null || message.Length == 0) return;
		switch ((NetworkMessageType)message[0])
		{
			case NetworkMessageType.InputBuffer:
				InputBufferMessage inputMessage = new InputBufferMessage(message);
				FrameInputList list = inputMessage.Data;
				for (int i = 0; i < list.buffer.Length; i++)
				{
					long frame = inputMessage.CurrentFrame - list.pastFrames + i;
					if (!frames.ContainsKey(frame)) frames[frame] = list.buffer[i];
					if (frame > maxReceivedFrame) maxReceivedFrame = frame;
				}
				break;
			case NetworkMessageType.FrameHash:
				FrameHashMessage hashMessage = new FrameHashMessage(message);
				peerHashes[hashMessage.CurrentFrame] = hashMessage.Data;
				CompareHashes();
				break;
			case NetworkMessageType.FrameHashDetailed:
				CompareFields(new FrameDetailedHashMessage(message));
				break;
		}
	}

	public override void DoUpdate()
	{
		if (ufe == null) return;
		ApplyFrame(ufe.currentNetworkFrame);
		CompareHashes();
	}

	// A hash waits until this side has reached its frame; one older than the kept states can no longer be checked, nor any
	// once the connection is gone (frames run unconnected keep no state).
	void CompareHashes()
	{
		if (ufe == null || peerHashes.Count == 0 || !ufe.isConnected) return;
		foreach (long frame in new List<long>(peerHashes.Keys))
		{
			if (frame > ufe.currentNetworkFrame) continue;
			int peerHash = peerHashes[frame];
			peerHashes.Remove(frame);
			GameStateCollector state = ufe.GetSerializedGameState(frame);
			if (state == null || state.GetHashCode() == peerHash) continue;
			NetworkLogger.Instance.LogFormat(LogType.Error, "Desync at frame {0}: hash {1} here, {2} on the peer", frame, state.GetHashCode(), peerHash);
			ufe.SendNetworkMessage(new FrameDetailedHashMessage(ufe.GetLocalPlayer(), frame, state.HashMap));
			if (MatchmakingController.Instance != null) MatchmakingController.Instance.NotifyMatchDesync();
		}
	}

	void CompareFields(FrameDetailedHashMessage peer)
	{
		GameStateCollector state = ufe != null ? ufe.GetSerializedGameState(peer.CurrentFrame) : null;
		if (state == null) return;
		GameStateCollector.FieldHashMap here, there;
		state.CompareFieldHashes(peer.Data, out here, out there);
		NetworkLogger.Instance.LogFormat(LogType.Error, "Desync at frame {0}, the fields that differ, here:\n{1}on the peer:\n{2}", peer.CurrentFrame, here, there);
		if (MatchmakingController.Instance != null) MatchmakingController.Instance.NotifyMatchDesync();
	}
}
