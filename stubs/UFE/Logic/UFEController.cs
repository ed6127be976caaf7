// Stand-in for UFE's UFEController: one player's input as the fight reads it; each frame it runs the human or, for a CPU
// player, the CPU controller it wraps and takes that controller's events as its own.
using System.Collections.Generic;

public class UFEController : AbstractInputController
{
	public GutsInputController humanController;
	public AbstractInputController cpuController;
	public bool isCPU;
	public bool ready;

	public virtual bool isReady { get { return ready; } }

	protected AbstractInputController ActiveController
	{
		get { return isCPU && cpuController != null ? cpuController : humanController; }
	}

	public override InputEvents ReadInput(InputReferences inputReference)
	{
		AbstractInputController controller = ActiveController;
		return controller != null ? Events(controller.inputs, inputReference) : InputEvents.Default;
	}

	public override void DoUpdate()
	{
		UpdateWrappedController();
		base.DoUpdate();
	}

	protected void UpdateWrappedController()
	{
		AbstractInputController controller = ActiveController;
		if (controller == null || inputReferences == null) return;
		// A wrapped controller assigned after Initialize is set up with this player's references on first use.
		if (controller.inputReferences == null || controller.initializedWith != (IEnumerable<InputReferences>)inputReferences)
			controller.Initialize(inputReferences, bufferSize);
		controller.player = player;
		controller.DoUpdate();
	}
}
