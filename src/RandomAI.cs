using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Input controller for a computer opponent. Every inputFrequency seconds it rolls fresh random
/// inputs for one frame; on all other frames it sends default inputs.
/// </summary>
public class RandomAI : AbstractInputController {
	
	// Timing-related variables
	protected float timeLastDecision		= float.NegativeInfinity;

	public RandomAI () {

	}
	
	// Initializes the AI controller
	public override void Initialize(IEnumerable<InputReferences> inputs, int bufferSize) {
		timeLastDecision			= float.NegativeInfinity;

		// Make sure to call the base class' Initialize() at this point
		base.Initialize (inputs, bufferSize);
	}
	
	// Update is called when a new frame is being processed
	public override void DoUpdate() {
		if (inputReferences != null) {
			float currentTime		= Time.realtimeSinceStartup;
			// A negative value means no decision has been made yet. Starting the clock here makes
			// the first real decision wait one full interval, unless inputFrequency is zero or
			// less.
			if (timeLastDecision < 0) {
				timeLastDecision	= currentTime;
			}

			// Cleared every frame so that inputs from the last decision never carry over into
			// later frames.
			currentFrameInputs.Clear();

			// realtimeSinceStartup ignores Time.timeScale, so pausing or slow motion does not slow
			// the decisions. With inputFrequency 0.5, about one frame in each half second gets
			// random inputs.
			if ((currentTime - timeLastDecision) >= UFE.config.aiOptions.inputFrequency) {
				timeLastDecision	= currentTime;
			
				foreach (InputReferences inputReference in inputReferences) {
					currentFrameInputs[inputReference]		= ReadInput(inputReference);
				}
			} else {
				// Make sure we send at least empty inputs to the opponent
				foreach (InputReferences inputReference in inputReferences) {
					currentFrameInputs[inputReference]		= InputEvents.Default;
				}
			}
		}
	}
	
	// Returns the input state of the button assigned to the command specified
	public override InputEvents ReadInput(InputReferences inputReference) {
		ControlsScript aiControlsScript							= ufe.GetControlsScript(player);
		
		if (aiControlsScript != null && aiControlsScript.opControlsScript != null) {
			ControlsScript opponentControlsScript				= aiControlsScript.opControlsScript;
			bool isDown											= opponentControlsScript.currentState == PossibleStates.Down;
			float mainDirection									= (opponentControlsScript.transform.position.x - aiControlsScript.transform.position.x);
			// The distance is clamped to 0..1 and scaled to a whole percentage to match the
			// proximity ranges. For example, 0.374 becomes 37.
			int normalizedDistance								= Mathf.RoundToInt(100 * Mathf.Clamp01(aiControlsScript.normalizedDistance));
			AIDistanceBehaviour movements						= null;
			
			float maxDistance = float.NegativeInfinity;
			foreach (AIDistanceBehaviour movement in UFE.config.aiOptions.distanceBehaviour) {
				if (movement != null) {
					// Both range ends are inclusive. The first matching entry wins, so list order
					// decides between overlapping ranges.
					if (normalizedDistance >= movement.proximityRangeBegins && normalizedDistance <= movement.proximityRangeEnds) {
						movements		= movement;
						break;	// This is the current AI behavior, break out of the loop
					} else {
						// Keep track of the farthest movement we have if we don't find one in the current distance
						if (movement.proximityRangeEnds > maxDistance) {
							maxDistance	= movement.proximityRangeEnds;
						}
					}
				}
			}
			
			// If we didn't find an appropriate range distance, but have a movement that outside the distances we know, use the farthest distance range we know in the AI
			if (movements == null) {
				// There is no break here, so when several entries share the largest range end, the
				// last one is used. If every entry is null, maxDistance stays at negative infinity
				// and nothing matches.
				foreach (AIDistanceBehaviour movement in UFE.config.aiOptions.distanceBehaviour) {
					if (movement != null && movement.proximityRangeEnds == maxDistance) {
						movements			= movement;
					}
				}
			}
			
			if (movements == null) {
				// If we end up here, there are no distances in the AI that match the current distance
				return InputEvents.Default;
			}
			
			// Parse the movements based on the command receveid
			if (inputReference.inputType == InputType.HorizontalAxis) {
				float probabilityMoving					= 0;
				if (UFE.config.aiOptions.moveWhenEnemyIsDown || isDown == false) {
					// The forward and back rolls are independent, and if both succeed they cancel
					// to 0. The sign follows the opponent's side, so "forward" means towards them;
					// Mathf.Sign(0) is 1. With forward 0.6 and back 0.2: +1 has odds 0.48, -1 has
					// 0.08, and 0 has the rest.
					probabilityMoving					= Mathf.Sign(mainDirection) * ((Random.Range(0.0f, 1.0f) < movements.movingForwardProbability ? 1f : 0) - (Random.Range(0.0f, 1.0f) < movements.movingBackProbability ? 1f : 0));
				}
				return new InputEvents(probabilityMoving);
			} else if (inputReference.inputType == InputType.VerticalAxis) {
				float probabilityJumping				= 0;
				if (UFE.config.aiOptions.moveWhenEnemyIsDown || isDown == false) {
					// The result is 1, -1 or 0, and two successful rolls cancel out.
					probabilityJumping					= (Random.Range(0.0f, 1.0f) < movements.jumpingProbability ? 1f : 0) - (Random.Range(0.0f, 1.0f) < movements.movingBackProbability ? 1f : 0);
				}
				return new InputEvents(probabilityJumping);
			} else {
				// With this option off and the opponent down, no button below is checked and
				// Default is returned.
				if (UFE.config.aiOptions.attackWhenEnemyIsDown == false && isDown) {
					// Do nothing
				} else {
					// Check if it's one of the specific commands and return based on probability and input event
					if (inputReference.engineRelatedButton == InControl.InputControlType.ActionA) {
						// Each listed button rolls on its own against the same attackProbability,
						// so several can be pressed in one decision. Buttons not listed get
						// Default.
						return new InputEvents(Random.Range(0.0f, 1.0f) < movements.attackProbability);
					} else if (inputReference.engineRelatedButton == InControl.InputControlType.ActionB) {
						return new InputEvents(Random.Range(0.0f, 1.0f) < movements.attackProbability);
					} else if (inputReference.engineRelatedButton == InControl.InputControlType.LeftBumper) {
						return new InputEvents(Random.Range(0.0f, 1.0f) < movements.attackProbability);
					} else if (inputReference.engineRelatedButton == InControl.InputControlType.ActionX) {
						return new InputEvents(Random.Range(0.0f, 1.0f) < movements.attackProbability);
					} else if (inputReference.engineRelatedButton == InControl.InputControlType.ActionY) {
						return new InputEvents(Random.Range(0.0f, 1.0f) < movements.attackProbability);
					} else if (inputReference.engineRelatedButton == InControl.InputControlType.RightBumper) {
						return new InputEvents(Random.Range(0.0f, 1.0f) < movements.attackProbability);
					} else if (inputReference.engineRelatedButton == InControl.InputControlType.LeftTrigger) {
						return new InputEvents(Random.Range(0.0f, 1.0f) < movements.attackProbability);
					} else if (inputReference.engineRelatedButton == InControl.InputControlType.RightTrigger) {
						return new InputEvents(Random.Range(0.0f, 1.0f) < movements.attackProbability);
					} else if (inputReference.engineRelatedButton == InControl.InputControlType.Button9) {
						return new InputEvents(Random.Range(0.0f, 1.0f) < movements.attackProbability);
					} else if (inputReference.engineRelatedButton == InControl.InputControlType.Button10) {
						return new InputEvents(Random.Range(0.0f, 1.0f) < movements.attackProbability);
					} else if (inputReference.engineRelatedButton == InControl.InputControlType.Button11) {
						return new InputEvents(Random.Range(0.0f, 1.0f) < movements.attackProbability);
					}
				}
			}
		}
		return InputEvents.Default;
	}	
}
