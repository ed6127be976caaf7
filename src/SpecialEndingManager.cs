/*
 * Tracks story-mode challenge conditions for the selected P1/P2 pair and records them on the
 * FlowControl singleton. Awake switches the object off outside story mode and finds UFE. Start
 * then reads the pair and subscribes only the handlers that pair's conditions need. The handlers
 * update per-match fields or run-wide FlowControl totals. OnRoundEnds and CompleteStoryMode test
 * those values and call CompleteCondition, which sets condition 1 or 2 and, once both are set,
 * requests the alternate outro.
 */
using System.Collections.Generic;
using UnityEngine;

public class SpecialEndingManager : MonoBehaviour {

	// Variables
	UFE ufe;
	
	// Characters
	Characters char1;
    Characters char2;

    // Stance Win 
    //Jack Vs Shao - Win with Stance 1 on final win.

    // Hazard Confirm
    // Jack vs DBJudge - Win with 4 Bodyguard Pushes (hazards)
    List<HazardScript> hazardsConfirmed = new List<HazardScript>();

    // Guts Move Y
    // Shao Vs Jack - Win with GUTS Move Y on final win.
    MoveInfo lastGutsMove;

    // Guts Move
    // Maromba Vs Miranda - Win with only 1 GUTS Move (Use 4 in total)
    // Ana Vs Samuel - Win with only 1 GUTS Move (Use 5 in total)
    List<MoveInfo> gutsMovesUsed = new List<MoveInfo>();

    // Dismember type
    // Svet Vs Risa - Win Without losing any limb
    bool lostALimb;

    // Combo
    // Miranda Vs Maromba - Win with at least 8 consecutive hits in a combo.
    // Svet Vs Risa - Win with at least 10 consecutive hits in a combo.
    bool confirmedHitCombo;

    // Throw Limb
    // Risa vs Svet - Win with 2 or more limbs thrown. (Counts only when Risa is hit)
    int throwLimbHits;

    // Hazard hits
    int numberOfHazardHits;

    // Guts Move Confirm and Attempt
    // Risa - Win with 90% accuracy in minimum 15 GUTS Moves.

    //HitStat
    // Svet - Win without losing combo streaks

    void Awake() {

        // An inactive object never gets its Start call, so outside story mode no events are
        // subscribed at all.
        if (Singleton<FlowControl>.instance.gameMode != GameModeType.SinglePlayer_StoryMode) {
            this.gameObject.SetActive(false);
        }

        ufe = FindObjectOfType<UFE>();

	}

	void Start () {

        // Assign Characters
        char1 = Singleton<FlowControl>.instance.selectedCharP1;
        char2 = Singleton<FlowControl>.instance.selectedCharP2;

        //Events
        if ((char1 == Characters.Jack && char2 == Characters.Shao) ||
            (char1 == Characters.Maromba && char2 == Characters.DBJudge) ||
            (char1 == Characters.Samuel && char2 == Characters.Ana) ||
            (char1 == Characters.Samuel && char2 == Characters.DBJudge)) {
            // Subscriptions depend on the P1/P2 pair read above; several blocks can match the same
            // pair, so the later blocks remove OnRoundEnds before adding it, and it runs once per event.
            ufe.OnStanceWinCheck += Win;
        }
        // Jack vs DBJudge collects distinct confirmed hazards and tests the count when a round
        // ends.
        if (char1 == Characters.Jack && char2 == Characters.DBJudge) {
            ufe.OnHazardConfirm += OnHazardConfirm;
            ufe.OnRoundEnds += OnRoundEnds;
        }
        if (char1 == Characters.Shao && char2 == Characters.Jack) {
            ufe.OnGutsMove += OnGutsMove;
            ufe.OnDismemberType += OnDismemberType;
        }
        // Shao, Risa and Ana are also checked at the story outro against totals gathered across
        // the whole run.
        if (char1 == Characters.Shao || char1 == Characters.Risa || char1 == Characters.Ana) {
            ufe.OnRoundEnds += OnRoundEnds;
            ufe.OnStoryModeCheckOutro += CompleteStoryMode;
        }
        if ((char1 == Characters.Maromba && char2 == Characters.Miranda) ||
            (char1 == Characters.Risa && char2 == Characters.Svet) ||
            (char1 == Characters.Ana && char2 == Characters.Samuel)) {
            ufe.OnGutsMove += OnGutsMove;
            ufe.OnDismemberType += OnDismemberType;
            // For example, Risa vs Svet already added OnRoundEnds in the block above; removing one
            // copy and adding it back leaves a single subscription.
            ufe.OnRoundEnds -= OnRoundEnds;
            ufe.OnRoundEnds += OnRoundEnds;
        }
        if (char1 == Characters.Miranda && char2 == Characters.Maromba) {
            ufe.OnCombo += Combo;
            ufe.OnRoundEnds += OnRoundEnds;
        }
        if (char1 == Characters.Miranda) {
            ufe.OnHazardConfirm += OnHazardConfirm;
            ufe.OnRoundEnds -= OnRoundEnds;
            ufe.OnRoundEnds += OnRoundEnds;
            ufe.OnStoryModeCheckOutro += CompleteStoryMode;
        }
        if (char1 == Characters.Svet && char2 == Characters.Risa) {
            ufe.OnDismemberType += OnDismemberType;
            ufe.OnRoundEnds += OnRoundEnds;
        }
        if (char1 == Characters.Svet) {
            ufe.OnCombo += Combo;
            ufe.OnRoundEnds -= OnRoundEnds;
            ufe.OnRoundEnds += OnRoundEnds;
            ufe.OnStoryModeCheckOutro += CompleteStoryMode;
        }
        if (char1 == Characters.DBJudge) {
            ufe.OnDismemberType += OnDismemberType;
            ufe.OnRoundEnds += OnRoundEnds;
            ufe.OnStoryModeCheckOutro += CompleteStoryMode;
        }

	}

    // Methods
    void Win(CombatStances _stance, int _playernum)
    {
        // Only a P1 finish in Stance1 counts. Jack and Samuel vs Ana mark condition 1; Maromba and
        // Samuel vs DBJudge mark condition 2.
        if (_playernum != 1) { return; }

        if (_stance == CombatStances.Stance1)
        {
            if (char1 == Characters.Jack) { CompleteCondition(1); }
            if (char1 == Characters.Maromba) { CompleteCondition(2); }
            if (char1 == Characters.Samuel && char2 == Characters.Ana) { CompleteCondition(1); }
            if (char1 == Characters.Samuel && char2 == Characters.DBJudge) { CompleteCondition(2); }
        }
    }

    void OnHazardConfirm(HazardIDS hazardID, GutsCharacterInfo player, HazardScript hazardScript) {
        // The Contains check counts each HazardScript once, so a hazard confirmed repeatedly still
        // adds one toward the four tested in OnRoundEnds.
        if (char1 == Characters.Jack && char2 == Characters.DBJudge && !hazardsConfirmed.Contains(hazardScript)) {
            hazardsConfirmed.Add(hazardScript);
        }

        // For Miranda, each confirm whose player is P2 adds to the per-round counter, which
        // OnRoundEnds folds into the run total.
        if (char1 == Characters.Miranda) {
            if (player.playerNum != 2) { return; }
            print("Hazard Hit! Added.");
            numberOfHazardHits++;
        }

    }

    /// <summary>
    /// Keeps P1's most recent GUTS move so that OnDismemberType can tell which move lies behind a
    /// GUTS-move dismemberment.
    /// </summary>
    void OnGutsMove(MoveInfo move, GutsCharacterInfo player) {
        if (player.playerNum != 1) { return; }
        lastGutsMove = move;

       
    }

    void OnDismemberType(GutsCharacterInfo player, GutsCharacterInfo opponent, Members member, DismemberType dismemberType) {
        if (char1 == Characters.Shao && char2 == Characters.Jack) {
            if (player.playerNum != 1) { return; }
            // Completes condition 1 only when the dismember comes from a GUTS move, the opponent
            // is in Stance16 at that moment, and P1's last recorded GUTS move is Y.
            if (dismemberType == DismemberType.GutsMove && opponent.currentCombatStance == CombatStances.Stance16) {
                if (lastGutsMove != null && lastGutsMove.gutsMoveID == GutsMoves.Y) {
                    print("Final GUTS MOVE was Y");
                    CompleteCondition(1);
                }
              
            }
        }

        if ((char1 == Characters.Maromba && char2 == Characters.Miranda) ||
            (char1 == Characters.Ana && char2 == Characters.Samuel)) {
            if (dismemberType == DismemberType.GutsMove) {
                    if (player.playerNum != 1) { return; }
                    print("Maromba ok miranda");
                    // Distinct MoveInfo instances are stored, so landing the same move three times
                    // adds it once. OnRoundEnds needs 4 of them for Maromba and 5 for Ana.
                    if (!gutsMovesUsed.Contains(lastGutsMove)) {
                        print("Added guts move.");
                        gutsMovesUsed.Add(lastGutsMove);
                    }
            }
        }

        // Any dismember event whose player is P2 sets the flag. Nothing here clears it, so it
        // blocks condition 1 at every later P1 round win.
        if (char1 == Characters.Svet && char2 == Characters.Risa) {
            if (player.playerNum != 2) { return; }
            print("Lost a limb! ");
            lostALimb = true;
        }
        // Only ThrowLimb events whose player is P1 are counted. Two or more by a P1 round win
        // complete condition 1.
        if (char1 == Characters.Risa && char2 == Characters.Svet) {
            if (player.playerNum != 1) { return; }
            if (dismemberType == DismemberType.ThrowLimb) {

                print("Hit by a limb! ");
                throwLimbHits++;
            }
        }

        // This flag lives on FlowControl, so a limb lost in any match of the run stops DBJudge's
        // outro conditions.
        if (char1 == Characters.DBJudge) {
            if (player.playerNum != 2) { return; }
            print("Lost a limb DB Judge! ");
            Singleton<FlowControl>.instance.storyModeLostALimb = true;
        }

    }

    /// <summary>
    /// Runs at the story outro and checks totals accumulated across matches on FlowControl, not
    /// this component's per-match fields.
    /// </summary>
    void CompleteStoryMode(Characters _char) {
        if (_char == Characters.Shao || _char == Characters.Ana) {
            if (Singleton<FlowControl>.instance.storyModeTotalLosses == 0) {
                CompleteCondition(2);
            }
        }

        if (_char == Characters.Miranda) {
            if (Singleton<FlowControl>.instance.storyModeHazardLimbs >= 30) {
                CompleteCondition(2);
            }
        }

        if (_char == Characters.Svet) {
            if (!Singleton<FlowControl>.instance.storyModeComboStreakFailed) {
                CompleteCondition(2);
            }
        }

        if (_char == Characters.Risa) {
            // Requiring at least 15 attempts also keeps the divisor in the accuracy ratio from
            // being zero.
            if (Singleton<FlowControl>.instance.gutsMovesAttempted >= 15) {
                if ((Singleton<FlowControl>.instance.gutsMovesConfirmed / Singleton<FlowControl>.instance.gutsMovesAttempted) >= 0.9f) {
                print("Complete with accuracy " + (Singleton<FlowControl>.instance.gutsMovesConfirmed / Singleton<FlowControl>.instance.gutsMovesAttempted));
                    CompleteCondition(2);
                }
            }
        }

        // A run with no lost limb marks both conditions, so the alternate outro is set straight
        // away.
        if (_char == Characters.DBJudge) {
            if (!Singleton<FlowControl>.instance.storyModeLostALimb) {
                print("Complete DB Judge!");
                CompleteCondition(1);
                CompleteCondition(2);
            }
        }
    }

    void OnRoundEnds(GutsCharacterInfo winner, GutsCharacterInfo loser) {
        // Every round end counts as a loss when P1 lost and as a win otherwise. Shao's and Ana's
        // outro check needs the loss total to still be zero.
        if (loser.playerNum == 1) { Singleton<FlowControl>.instance.storyModeTotalLosses++; }
        else { Singleton<FlowControl>.instance.storyModeTotalWins++; }

        // Per-match conditions are tested only on rounds that P1 wins.
        if (winner.playerNum == 1) {
            if (char1 == Characters.Maromba && char2 == Characters.Miranda) {
                if (gutsMovesUsed.Count >= 4) { CompleteCondition(1); }
            }
            if (char1 == Characters.Miranda && char2 == Characters.Maromba) {
                if (confirmedHitCombo) { CompleteCondition(1); }
            }
            if (char1 == Characters.Svet && char2 == Characters.Risa) {
                if (!lostALimb) { CompleteCondition(1); }
            }
            if (char1 == Characters.Svet) {
                // confirmedHitCombo stays true once set, so the streak fails only if P1 wins a
                // round before any 10-hit combo.
                if (!confirmedHitCombo) {
                    Singleton<FlowControl>.instance.storyModeComboStreakFailed = true;
                }
            }
            if (char1 == Characters.Risa && char2 == Characters.Svet) {
                if (throwLimbHits >= 2) {
                    CompleteCondition(1);
                }
            }
            if (char1 == Characters.Risa) {
                // Only rounds P1 wins add P1's connected and total GUTS counts to the run totals
                // that the outro accuracy test uses.
                Singleton<FlowControl>.instance.gutsMovesConfirmed += ufe.GetControlsScript(1).gutsMovesConnected;
                Singleton<FlowControl>.instance.gutsMovesAttempted += ufe.GetControlsScript(1).gutsMovesTotal;
                print("CONNECTED - " + Singleton<FlowControl>.instance.gutsMovesConfirmed);
                print("TOTAL - " + Singleton<FlowControl>.instance.gutsMovesAttempted);
                print("Story mode wins " + Singleton<FlowControl>.instance.storyModeTotalWins);
            }
            if (char1 == Characters.Ana && char2 == Characters.Samuel) {
                if (gutsMovesUsed.Count >= 5) { CompleteCondition(1); }
            }
            if (char1 == Characters.Jack && char2 == Characters.DBJudge) {
                if (hazardsConfirmed.Count >= 4) { CompleteCondition(2); }   
            }
            // The counter is not reset on rounds P1 loses, so hits from those rounds carry into
            // the next won round. The outro needs 30 in total.
            if (char1 == Characters.Miranda) {
                // Adds the hits counted since the last round win to the run total, then starts
                // the count again.
                Singleton<FlowControl>.instance.storyModeHazardLimbs += numberOfHazardHits;
                numberOfHazardHits = 0;

                print(" Hazard limbs " + Singleton<FlowControl>.instance.storyModeHazardLimbs);

            }

        }

    }

    /// <summary>
    /// Only P1 events with state true count. A 9-hit combo satisfies Miranda's threshold of 8 but
    /// not Svet's threshold of 10.
    /// </summary>
    void Combo(int combo, GutsCharacterInfo player, bool state) {
        if (char1 == Characters.Miranda && char2 == Characters.Maromba) {
            if (player.playerNum == 2) { return; }
            if (state) {
                if (combo >= 8) {
                    confirmedHitCombo = true;
                }
            }
        }
        if (char1 == Characters.Svet) {
            if (player.playerNum == 2) { return; }
            if (state) {
                if (combo >= 10) {
                    confirmedHitCombo = true;
                }
            }
        }
    }

    /// <summary>
    /// conditionNumber 1 or 2 maps to index 0 or 1. The flags sit on FlowControl, so conditions met
    /// in different matches combine. For example, a Y finish against Jack sets index 0, and a
    /// loss-free outro for Shao then sets index 1 and the alternate outro.
    /// </summary>
    void CompleteCondition(int conditionNumber) {
        Singleton<FlowControl>.instance.specialConditions[conditionNumber-1] = true;

        print("COMPRETE");

        if (Singleton<FlowControl>.instance.specialConditions[0] && Singleton<FlowControl>.instance.specialConditions[1]) {
            print("True.");
            Singleton<FlowControl>.instance.storyModeAltOutro = true;
        }
    }

}
