// Stand-in for UFE's LocalPlayerController: the online player on this machine; each frame it reads the wrapped
// human (or CPU) controller, keeps that as the input of the frame its delay away, sends the last frames' inputs to
// the peer (InputBufferMessage) and gives the fight the inputs kept for the current frame. Once a frame has been
// simulated it sends the hash of the state it left (FrameHashMessage), which the peer checks against its own.
using System.Collections.Generic;

public class LocalPlayerController : NetworkController
{
	const int resentFrames = 8;
	long hashedFrame;

	public override void DoUpdate()
	{
		if (ufe == null || inputReferences == null) return;
		UpdateWrappedController();
		long now = ufe.currentNetworkFrame;
		long target = now + FrameDelay;
		if (!frames.ContainsKey(target))
		{
			Dictionary<InputReferences, InputEvents> read = new Dictionary<InputReferences, InputEvents>();
			foreach (InputReferences r in inputReferences)
				if (r != null) read[r] = ReadInput(r);
			frames[target] = new FrameInput(read);
			Send(target);
		}
		ApplyFrame(now);
		if (hashedFrame != now)
		{
			hashedFrame = now;
			Assets.Scripts.GameState.GameStateCollector state = ufe.GetSerializedGameState(now);
			if (state != null) ufe.SendNetworkMessage(new FrameHashMessage(player, now, state.GetHashCode()));
		}
	}

	void Send(long frame)
	{
		List<FrameInput> buffer = new List<FrameInput>();
		for (long f = frame - resentFrames + 1; f <= frame; f++)
		{
			FrameInput input;
			if (frames.TryGetValue(f, out input)) buffer.Add(input);
			else buffer.Clear();
		}
		RemotePlayerController remote = ufe.RemotePlayerController;
		long received = remote != null ? remote.maxReceivedFrame : frame;
		received = System.Math.Max(frame - 128, System.Math.Min(frame + 127, received));
		ufe.SendNetworkMessage(new InputBufferMessage(player, frame, buffer.ToArray(), buffer.Count - 1, received));
	}
}
