/*
 * Adds keyboard debug shortcuts to a running fight, driving the players' ControlsScript objects
 * and raising events through the UFE instance so that other listeners react. Awake finds UFE and
 * subscribes to round start and opponent added. Initialize then caches both players and sets the
 * flag that Update waits for. While the flag is set, a held letter key picks an action each frame,
 * and a digit pressed in that frame picks the player or limb. OnDestroy removes the subscriptions.
 */
using System;
using UnityEngine;
using UFE3D;

public class DebugActions : MonoBehaviour {

	/// <summary>
	/// Found once in Awake. If the scene has no UFE, no handler is subscribed, initialized stays
	/// false and Update never acts.
	/// </summary>
	private UFE ufe;
	/// <summary>
	/// Set only by Initialize at a round start. It stops Update from reading controlsScript before
	/// both slots are filled.
	/// </summary>
	private bool initialized;
	
	[Header("Activate Debug Characters (Overrides CharSelect)")]
	public bool debugCharsActive;
	public Characters player1Character;
	public Characters player2Character;
	
	[Header("Activate Special Mode (Overrides Mode)")]
	public bool specialModeActive;
	public SpecialModes specialMode;

	[Header("Override Game Mode")]
	public bool overrideGameMode;
	public GameModeType gameMode;

	[Header("Override Double Fight")]
	public bool doubleFightActive;
	public Characters additionalOpponent;

	[Header("Override Stage Preset")]
	public bool overrideStagePreset;
	public PresetLevel presetLevel;
	
	/// <summary>
	/// Index 0 is player 1 and index 1 is player 2, while the Fire* calls below number the players
	/// 1 and 2.
	/// </summary>
	private ControlsScript[] controlsScript = new ControlsScript[2];

	[HideInInspector]
	public int limbscount = 1;

	// Use this for initialization
	void Awake() {
		ufe = FindObjectOfType<UFE>();
		if (ufe) {
			// Paired with the removals in OnDestroy, so the handlers are not called on this
			// component after it is destroyed.
			ufe.OnRoundBegins += Initialize;
			ufe.OnOpponentAdded += OpponentAdded;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		// Only the first held key in the order Z, X, C, V, B runs. The actions then test
		// GetKeyDown on a digit, so each digit press acts once: holding Z and pressing 3
		// dismembers player 1's left leg a single time.
		if (initialized) {
		
			//Debug for dismembering P1
			if (Input.GetKey(KeyCode.Z)) {
				AffectLimbs(false);
			
			//Debug for healing P1
			} else if (Input.GetKey(KeyCode.X)) {
				AffectLimbs(true);
			
			//Debug for charging gutsbar
			} else if (Input.GetKey(KeyCode.C)) {
				ChargeGutsBar();
			
			//Debug for charging U bar
			} else if (Input.GetKey(KeyCode.V)) {
				ChargeUBar();
				
			//End the match
			} else if (Input.GetKey(KeyCode.B)) {
				// Arguments are winner and loser indices: B+1 makes player 1 win, and B+2 makes
				// player 2 win.
				if (Input.GetKeyDown(KeyCode.Alpha1)) {
					EndMatch(0, 1);
				} else if (Input.GetKeyDown(KeyCode.Alpha2)) {
					EndMatch(1, 0);
				}
			}
		}
	}

	//Events
	void OnDestroy() {
		if (ufe) {
			ufe.OnRoundBegins -= Initialize;
			ufe.OnOpponentAdded -= OpponentAdded;
		}
	}
	
	//OpponentAdded
	void OpponentAdded(ControlsScript _controlsScript) {
		// Replaces the player 2 slot, so later debug keys act on the most recently added opponent.
		controlsScript[1] = _controlsScript;
	}
	
	/// <summary>
	/// Movement and input are locked first so that neither fighter can act while the KO alert
	/// plays. The round is then ended from the loser's script one second later through
	/// DelaySynchronizedAction.
	/// </summary>
	void EndMatch(int winner, int loser) {
		ufe.UFE_Config.lockMovements = true;
		ufe.UFE_Config.lockInputs = true;
		ufe.FireFightDeath(controlsScript[winner].myInfo, controlsScript[loser].myInfo);
		ufe.FireAlert(ufe.UFE_Config.selectedLanguage.ko, null);
		ufe.PauseTimer();
		ufe.DelaySynchronizedAction(controlsScript[loser].EndRound, 1f);
	}

	/// <summary>
	/// Affects the limbs.
	/// </summary>
	void AffectLimbs(bool isHeal) {
	
		// Used only in the printed log line.
		string text;
		if (isHeal) {
			text = "Healed";
		} else {
			text = "Dismembered";
		}
		
		// Digits 1 to 4 pick player 1's left arm, right arm, left leg and right leg, and digits 7,
		// 8, 9 and 0 pick the same limbs on player 2.
		if (Input.GetKeyDown(KeyCode.Alpha1)) {
			
			// Dismembering needs the limb to be present and healing needs it to be missing, so
			// extra presses do not apply the 240 damage or health again.
			if (isHeal==false && controlsScript[0].HasLimb(Members.ArmLeft)) {
				controlsScript[0].DamageMe(240, true);
				ufe.FireDismember(1, Members.ArmLeft, true);
			} else if (isHeal && !controlsScript[0].HasLimb(Members.ArmLeft)) {
				controlsScript[0].HealMe(240);
				ufe.FireVisualHealStart(controlsScript[0].myInfo, Members.ArmLeft, true, 10);
				ufe.FireHeal(1, Members.ArmLeft, true);
			}
			
			// The timeline event and the print still happen when the HasLimb check skipped the
			// change.
			DebugTimelineManager(isHeal,0,Members.ArmLeft,DismemberType.GutsMove);
			
			print(text + " by DEBUG - Player 1 Arm Left");
			
		} else if (Input.GetKeyDown(KeyCode.Alpha2)) {

			if (isHeal==false && controlsScript[0].HasLimb(Members.ArmRight)) {
				controlsScript[0].DamageMe(240, true);
				ufe.FireDismember(1, Members.ArmRight, true);
			} else if (isHeal && !controlsScript[0].HasLimb(Members.ArmRight)) {
				controlsScript[0].HealMe(240);
				ufe.FireVisualHealStart(controlsScript[0].myInfo, Members.ArmRight, true, 10);
				ufe.FireHeal(1, Members.ArmRight, true);
			}

			DebugTimelineManager(isHeal,0,Members.ArmRight,DismemberType.GutsMove);
			
			print(text + " by DEBUG - Player 1 Arm Right");
			
		} else if (Input.GetKeyDown(KeyCode.Alpha3)) {

			if (isHeal==false && controlsScript[0].HasLimb(Members.LegLeft)) {
				controlsScript[0].DamageMe(240, true);
				ufe.FireDismember(1, Members.LegLeft, true);
			} else if (isHeal && !controlsScript[0].HasLimb(Members.LegLeft)) {
				controlsScript[0].HealMe(240);
				ufe.FireVisualHealStart(controlsScript[0].myInfo, Members.LegLeft, true, 10);
				ufe.FireHeal(1, Members.LegLeft, true);
			}
			
			DebugTimelineManager(isHeal,0,Members.LegLeft,DismemberType.GutsMove);
				
			print(text + " by DEBUG - Player 1 Leg Left");
			
		} else if (Input.GetKeyDown(KeyCode.Alpha4)) {

			if (isHeal==false && controlsScript[0].HasLimb(Members.LegRight)) {
				controlsScript[0].DamageMe(240, true);
				ufe.FireDismember(1, Members.LegRight, true);
			} else if (isHeal && !controlsScript[0].HasLimb(Members.LegRight)) {
				controlsScript[0].HealMe(240);
				ufe.FireVisualHealStart(controlsScript[0].myInfo, Members.LegRight, true, 10);
				ufe.FireHeal(1, Members.LegRight, true);
			}
			
			DebugTimelineManager(isHeal,0,Members.LegRight,DismemberType.GutsMove);
			
			print(text + " by DEBUG - Player 1 Leg Right");
			
		} else if (Input.GetKeyDown(KeyCode.Alpha7)) {

			if (isHeal==false && controlsScript[1].HasLimb(Members.ArmLeft)) {
				controlsScript[1].DamageMe(240, true);
				ufe.FireDismember(2, Members.ArmLeft, true);
			} else if (isHeal && !controlsScript[1].HasLimb(Members.ArmLeft)) {
				controlsScript[1].HealMe(240);
				ufe.FireVisualHealStart(controlsScript[1].myInfo, Members.ArmLeft, true, 10);
				ufe.FireHeal(2, Members.ArmLeft, true);
			}
			
			DebugTimelineManager(isHeal,1,Members.ArmLeft,DismemberType.GutsMove);
			
			print(text + " by DEBUG - Player 2 Arm Left");
			
		} else if (Input.GetKeyDown(KeyCode.Alpha8)) {

			if (isHeal==false && controlsScript[1].HasLimb(Members.ArmRight)) {
				controlsScript[1].DamageMe(240, true);
				ufe.FireDismember(2, Members.ArmRight, true);
			} else if (isHeal && !controlsScript[1].HasLimb(Members.ArmRight)) {
				controlsScript[1].HealMe(240);
				ufe.FireVisualHealStart(controlsScript[1].myInfo, Members.ArmRight, true, 10);
				ufe.FireHeal(2, Members.ArmRight, true);
			}

			DebugTimelineManager(isHeal,1,Members.ArmRight,DismemberType.GutsMove);
			
			print(text + " by DEBUG - Player 2 Arm Right");
			
		} else if (Input.GetKeyDown(KeyCode.Alpha9)) {

			if (isHeal==false && controlsScript[1].HasLimb(Members.LegLeft)) {
				controlsScript[1].DamageMe(240, true);
				ufe.FireDismember(2, Members.LegLeft, true);
			} else if (isHeal && !controlsScript[1].HasLimb(Members.LegLeft)) {
				controlsScript[1].HealMe(240);
				ufe.FireVisualHealStart(controlsScript[1].myInfo, Members.LegLeft, true, 10);
				ufe.FireHeal(2, Members.LegLeft, true);
			}
			
			DebugTimelineManager(isHeal,1,Members.LegLeft,DismemberType.GutsMove);
			
			print(text + " by DEBUG - Player 2 Leg Left");
			
		} else if (Input.GetKeyDown(KeyCode.Alpha0)) {

			if (isHeal==false && controlsScript[1].HasLimb(Members.LegRight)) {
				controlsScript[1].DamageMe(240, true);
				ufe.FireDismember(2, Members.LegRight, true);
			} else if (isHeal && !controlsScript[1].HasLimb(Members.LegRight)) {
				controlsScript[1].HealMe(240);
				ufe.FireVisualHealStart(controlsScript[1].myInfo, Members.LegRight, true, 10);
				ufe.FireHeal(2, Members.LegRight, true);
			}
			
			DebugTimelineManager(isHeal,1,Members.LegRight,DismemberType.GutsMove);
			
			print(text + " by DEBUG - Player 2 Leg Right");
		}
	}
	
	/// <summary>
	/// A heal raises a timeline healing event for the chosen player. Otherwise it raises a timeline
	/// dismember event with that player's info, controlsScript[0].opInfo, the limb and the
	/// dismember type.
	/// </summary>
	void DebugTimelineManager(bool _isHeal, int _playerIndex, Members _member, DismemberType _dismember)	{
		if( _isHeal == true ) ufe.FireTimelineHealing(controlsScript[_playerIndex].myInfo, _member);
		else ufe.FireTimelineDismember(controlsScript[_playerIndex].myInfo, controlsScript[0].opInfo, _member, _dismember);
	}
	
	/// <summary>
	/// Charges the gauge.
	/// </summary>
	void ChargeGutsBar() {
		// Holding C and pressing 1 or 2 adds 999 gauge to player 1 or player 2. FireGutsGauge then
		// notifies the listeners.
		if (Input.GetKeyDown(KeyCode.Alpha1)) {
			controlsScript[0].AddGauge(999);
			ufe.FireGutsGauge();
		} else if (Input.GetKeyDown(KeyCode.Alpha2)) {
			controlsScript[1].AddGauge(999);
			ufe.FireGutsGauge();
		} 
	}
	
	/// <summary>
	/// Charges the U bar.
	/// </summary>
	void ChargeUBar() {
		if (Input.GetKeyDown(KeyCode.Alpha1)) {
			// Digits 1 and 2 add to the U bar only while it is below uPointSlots, and digits 3 and
			// 4 subtract only while it is above zero, reported as a dodge use. With a step of 1
			// and 3 slots, pressing from 2 gives 3, and further presses do nothing.
			if (controlsScript[0].myInfo.currentUPoint < controlsScript[0].myInfo.uPointSlots) {
				controlsScript[0].myInfo.currentUPoint += limbscount;
				print("CURRENT U BAR DEBUG P1 - " + controlsScript[0].myInfo.currentUPoint);
				ufe.FireUPointGain(controlsScript[0].myInfo);
			}
		} else if (Input.GetKeyDown(KeyCode.Alpha2)) {
			if (controlsScript[1].myInfo.currentUPoint < controlsScript[1].myInfo.uPointSlots) {
				controlsScript[1].myInfo.currentUPoint += limbscount;
				print("CURRENT U BAR DEBUG P2 - " + controlsScript[1].myInfo.currentUPoint);
				ufe.FireUPointGain(controlsScript[1].myInfo);
			}
		} else if (Input.GetKeyDown(KeyCode.Alpha3)) {
			if (controlsScript[0].myInfo.currentUPoint > 0) {
				controlsScript[0].myInfo.currentUPoint -= limbscount;
				print("CURRENT U BAR DEBUG P1 - " + controlsScript[0].myInfo.currentUPoint);
				ufe.FireUPointUse(controlsScript[0].myInfo, Upoints.dodge);
			}
		} else if (Input.GetKeyDown(KeyCode.Alpha4)) {
			if (controlsScript[1].myInfo.currentUPoint > 0) {
				controlsScript[1].myInfo.currentUPoint -= limbscount;
				print("CURRENT U BAR DEBUG P2 - " + controlsScript[1].myInfo.currentUPoint);
				ufe.FireUPointUse(controlsScript[1].myInfo, Upoints.dodge);
			}
		}
	}
		
	// Initialize 
	void Initialize(int newInt) {
		// Runs at every round start, so the cached players are fetched again each round. The round
		// number argument is not read.
		controlsScript[0] = ufe.GetPlayer1ControlsScript();
		controlsScript[1] = ufe.GetPlayer2ControlsScript();
		
		initialized = true;
	}
}
