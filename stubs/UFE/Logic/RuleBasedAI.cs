// Stand-in for UFE's RuleBasedAI: a CPU player driven by its AIInfo. Every timeBetweenDecisions seconds it looks at
// the fight (distance, the opponent attacking, blocking or down, its own stun) and, by its aggressiveness, the reaction
// parameters and the distance behaviours (its AIInfo's, else UFE.config's), chooses to block, attack with one button or move (forward,
// back, jump, crouch) for movementDuration seconds. Choices use UnityEngine.Random only, so a seed repeats them. The
// training and tutorial switch its AIInfo through UFE.OnTrainingSwitchInfo (the dummy's behaviour).
using InControl;
using UnityEngine;

public class RuleBasedAI : AbstractInputController
{
	static readonly InputControlType[] attackButtons = {
		InputControlType.ActionA, InputControlType.ActionB, InputControlType.ActionX, InputControlType.ActionY,
		InputControlType.LeftBumper, InputControlType.RightBumper, InputControlType.LeftTrigger, InputControlType.RightTrigger,
		InputControlType.Button9, InputControlType.Button10, InputControlType.Button11 };

	AIInfo aiInfo;
	float decisionTimer, movementTimer;
	float horizontal, vertical;
	InputReferences button;

	void Awake()
	{
		ufe.OnTrainingSwitchInfo += SetAIInformation;
	}

	void OnDestroy()
	{
		if (ufe != null) ufe.OnTrainingSwitchInfo -= SetAIInformation;
	}

	// Takes a ScriptableObject so that UFE finds it by reflection as well; anything but an AIInfo leaves the AI without one.
	public void SetAIInformation(ScriptableObject info)
	{
		aiInfo = info as AIInfo;
	}

	public AIInfo GetAIInformation()
	{
		return aiInfo;
	}

	public override InputEvents ReadInput(InputReferences inputReference)
	{
		if (inputReference == horizontalAxis) return new InputEvents(horizontal);
		if (inputReference == verticalAxis) return new InputEvents(vertical);
		return new InputEvents(inputReference == button);
	}

	public override void DoUpdate()
	{
		if (inputReferences == null) return;
		button = null;
		movementTimer -= Time.deltaTime;
		if (movementTimer <= 0) horizontal = vertical = 0;
		decisionTimer -= Time.deltaTime;
		if (decisionTimer <= 0)
		{
			AIAdvancedOptions options = aiInfo != null ? aiInfo.advancedOptions : new AIAdvancedOptions();
			decisionTimer = Mathf.Max(options.timeBetweenDecisions, options.timeBetweenActions);
			Decide(options);
		}
		base.DoUpdate();
	}

	void Decide(AIAdvancedOptions options)
	{
		ControlsScript me = ufe != null ? ufe.GetControlsScript(player) : null;
		ControlsScript op = me != null ? me.opControlsScript : null;
		if (me == null || op == null) return;
		AIReactionParameters reactions = options.reactionParameters;
		if ((me.currentSubState == SubStates.Stunned && !reactions.inputWhenStunned) || (me.currentState == PossibleStates.Down && !reactions.inputWhenDown)
			|| (me.isBlocking && !reactions.inputWhenBlocking)) return;

		float toward = Mathf.Sign(op.transform.position.x - me.transform.position.x);
		AIDistanceBehaviour[] behaviours = aiInfo != null && aiInfo.distanceBehaviour.Length > 0 ? aiInfo.distanceBehaviour : UFE.config.aiOptions.distanceBehaviour;
		AIDistanceBehaviour behaviour = Behaviour(behaviours, Mathf.RoundToInt(100 * Mathf.Clamp01(me.normalizedDistance)));
		bool opDown = op.currentState == PossibleStates.Down;

		if (op.currentMove != null && !opDown && Random.value >= options.aggressiveness)
		{
			Hold(-toward, 0, options.movementDuration);
			return;
		}
		if (Random.value < options.aggressiveness && (!opDown || reactions.attackWhenEnemyIsDown)
			&& (!op.isBlocking || reactions.attackWhenEnemyIsBlocking) && Random.value < (behaviour != null ? behaviour.attackProbability : 0.5f))
		{
			button = AttackButton();
			if (button != null) return;
		}
		if (behaviour == null) return;
		float roll = Random.value * (behaviour.movingForwardProbability + behaviour.movingBackProbability + behaviour.jumpingProbability + behaviour.crouchProbability + 1);
		if ((roll -= behaviour.movingForwardProbability) < 0) Hold(toward, 0, options.movementDuration);
		else if ((roll -= behaviour.movingBackProbability) < 0) Hold(-toward, 0, options.movementDuration);
		else if ((roll -= behaviour.jumpingProbability) < 0) Hold(0, 1, options.movementDuration);
		else if ((roll -= behaviour.crouchProbability) < 0) Hold(0, -1, options.movementDuration);
	}

	void Hold(float x, float y, float duration)
	{
		horizontal = x;
		vertical = y;
		movementTimer = duration;
	}

	// The first distance behaviour whose range holds the distance, else the one reaching farthest.
	static AIDistanceBehaviour Behaviour(AIDistanceBehaviour[] behaviours, int distance)
	{
		AIDistanceBehaviour farthest = null;
		foreach (AIDistanceBehaviour b in behaviours)
		{
			if (b == null) continue;
			if (distance >= b.proximityRangeBegins && distance <= b.proximityRangeEnds) return b;
			if (farthest == null || b.proximityRangeEnds > farthest.proximityRangeEnds) farthest = b;
		}
		return farthest;
	}

	InputReferences AttackButton()
	{
		int count = 0;
		foreach (InputReferences r in inputReferences)
			if (r != null && System.Array.IndexOf(attackButtons, r.engineRelatedButton) >= 0) count++;
		if (count == 0) return null;
		int pick = Random.Range(0, count);
		foreach (InputReferences r in inputReferences)
			if (r != null && System.Array.IndexOf(attackButtons, r.engineRelatedButton) >= 0 && pick-- == 0) return r;
		return null;
	}
}
