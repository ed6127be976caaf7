// Stand-in for UFE's RemotePlayerController: the online player on the other machine; it keeps the inputs that
// arrive in the peer's InputBufferMessages by frame and gives the fight each frame's inputs once they have arrived.
using UnityEngine;

public class RemotePlayerController : NetworkController
{
	public long maxReceivedFrame = -1;

	public void OnMessageReceived(byte[] message, NetworkMessageInfo info)
	{
		if (message == null || message.Length == 0 || message[0] != (byte)NetworkMessageType.InputBuffer) return;
		InputBufferMessage inputMessage = new InputBufferMessage(message);
		FrameInputList list = inputMessage.Data;
		for (int i = 0; i < list.buffer.Length; i++)
		{
			long frame = inputMessage.CurrentFrame - list.pastFrames + i;
			if (!frames.ContainsKey(frame)) frames[frame] = list.buffer[i];
			if (frame > maxReceivedFrame) maxReceivedFrame = frame;
		}
	}

	public override void DoUpdate()
	{
		if (ufe != null) ApplyFrame(ufe.currentNetworkFrame);
	}
}
