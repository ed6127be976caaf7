// Stand-in for UFE's NetworkController: the base of the two online player controllers; it keeps one player's inputs
// by network frame and, before each frame is simulated, gives the fight that frame's inputs (none for the first
// frames of the input delay); it is ready for a frame once that frame's inputs are given.
using System.Collections.Generic;

public abstract class NetworkController : UFEController
{
	protected readonly Dictionary<long, FrameInput> frames = new Dictionary<long, FrameInput>();
	long appliedFrame = -1;

	// Initialize's buffer size is the input delay in frames; -1 (automatic) takes the configured maximum.
	protected int FrameDelay
	{
		get { return bufferSize >= 0 ? bufferSize : UFE.config.networkOptions.maxFrameDelay; }
	}

	// Online players are ready from the start; a disconnection pauses them through ready.
	public override void Initialize(IEnumerable<InputReferences> inputs, int bufferSize)
	{
		base.Initialize(inputs, bufferSize);
		frames.Clear();
		appliedFrame = -1;
		ready = true;
	}

	public override bool isReady
	{
		get { return ready && ufe != null && appliedFrame == ufe.currentNetworkFrame; }
	}

	protected void ApplyFrame(long frame)
	{
		if (appliedFrame == frame) return;
		FrameInput input;
		bool known = frames.TryGetValue(frame, out input);
		if (!known && frame >= FrameDelay) return;
		previousInputs = new Dictionary<InputReferences, InputEvents>(inputs);
		inputs.Clear();
		if (inputReferences != null)
			foreach (InputReferences r in inputReferences)
				if (r != null) inputs[r] = known ? EventsOf(input, r) : InputEvents.Default;
		appliedFrame = frame;
		frames.Remove(frame - 64);
	}

	// The entry recorded for the same control and input type, taken in order when several share them.
	InputEvents EventsOf(FrameInput input, InputReferences reference)
	{
		int skip = 0;
		foreach (InputReferences r in inputReferences)
		{
			if (r == reference) break;
			if (r != null && r.engineRelatedButton == reference.engineRelatedButton && r.inputType == reference.inputType) skip++;
		}
		foreach (FrameInput.Entry e in input.entries)
		{
			if (e.engineRelatedButton != reference.engineRelatedButton || e.inputType != reference.inputType) continue;
			if (skip-- > 0) continue;
			return e.axis == 0 && e.axisRaw == 0 ? new InputEvents(e.button) : new InputEvents(e.axis, e.axisRaw);
		}
		return InputEvents.Default;
	}
}
