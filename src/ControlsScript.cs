/*
 * Each fighter gets one of these controllers. On every fixed step it turns controller or AI input
 * into walking, jumping, crouching, blocking and buffered moves, and it adds a limb system in
 * which four limb flags select one of sixteen combat stances. In Awake it subscribes to UFE events
 * to track dismemberment, healing, blood loss, guts moves and guts panel freezes, and OnDestroy
 * removes the same handlers. While either fighter is frozen by the guts panel, translateInputs
 * sends input only to choosing which opponent limb to dismember or which own limb to block, and AI
 * fighters make that choice by random rolls. The up and down press timers persist on
 * InputReferences.heldDown between steps, and WriteClassSerializedData copies the fighter's state
 * into a snapshot.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using InControl;
using Google2u;
using Assets.Scripts.GameState;
using Assets.Scripts.GameState.Serializers;

/// <summary>
/// Extends the base controls script with limb, stance and guts-panel logic, and writes its own
/// state into SerializedDataControlsScript for game-state collection.
/// </summary>
public class ControlsScript : UFEBaseControlsScript, IPrivateSerliazedClass<SerializedDataControlsScript>
{
    /// <summary>
    /// SetCurrentStance recomputes this from the four limb flags. It stays public so other code can
    /// read it, but it is hidden from the Unity inspector.
    /// </summary>
    [HideInInspector]
    public CombatStances currentStance;

    /// <summary>
    /// These four references are created once, in SetupTranslateInputs. Only their heldDown timers
    /// are used, to spot the first step of an up or down press, and they are separate from the
    /// controller's own inputReferences list.
    /// </summary>
    private InputReferences _downPAD, _upPAD, _downSTICK, _upSTICK;

    #region Serialization

    /// <summary>
    /// Most fields go through collector.HashAndCollect, which receives each value under its field
    /// name and whose result is stored into data. A few fields are copied straight across without
    /// the collector. Object and component references go through ClassSerializer, each under its
    /// own name.
    /// </summary>
    public void WriteClassSerializedData(ref SerializedDataControlsScript data, GameStateCollector collector)
    {
        data.currentStance = collector.HashAndCollect("currentStance", currentStance);
        data.mirror = collector.HashAndCollect("mirror", mirror);
        data.currentState = collector.HashAndCollect("currentState", currentState);
        data.currentSubState = collector.HashAndCollect("currentSubState", currentSubState);
        data.isBlocking = collector.HashAndCollect("isBlocking", isBlocking);
        data.blockStunned = collector.HashAndCollect("blockStunned", blockStunned);
        data.stunTime = collector.HashAndCollect("stunTime", stunTime);
        data.normalizedDistance = collector.HashAndCollect("normalizedDistance", normalizedDistance);
        data.normalizedJumpArc = collector.HashAndCollect("normalizedJumpArc", normalizedJumpArc);
        // Unlike its neighbours, the debugger reference is assigned directly and is not passed to
        // the collector.
        data.debugger = debugger;
        data.potentialParry = collector.HashAndCollect("potentialParry", potentialParry);
        data.potentialBlock = collector.HashAndCollect("potentialBlock", potentialBlock);
        data.firstHit = collector.HashAndCollect("firstHit", firstHit);
        data.roundsWon = collector.HashAndCollect("roundsWon", roundsWon);
        data.isDead = collector.HashAndCollect("isDead", isDead);
        // Move objects are copied into data as references, with no hashing.
        data.currentMove = this.currentMove;
        data.storedMove = this.storedMove;
        data.shakeDensity = collector.HashAndCollect("shakeDensity", shakeDensity);
        data.currentBasicMove = collector.HashAndCollect("currentBasicMove", currentBasicMove);
        data.horizontalForce = collector.HashAndCollect("horizontalForce", horizontalForce);
        data.isAirRecovering = collector.HashAndCollect("isAirRecovering", isAirRecovering);
        data.airRecoveryType = collector.HashAndCollect("airRecoveryType", airRecoveryType);
        data.armRight = collector.HashAndCollect("armRight", armRight);
        data.armLeft = collector.HashAndCollect("armLeft", armLeft);
        data.legRight = collector.HashAndCollect("legRight", legRight);
        data.legLeft = collector.HashAndCollect("legLeft", legLeft);
        data.noLegs = collector.HashAndCollect("noLegs", noLegs);
        data.playerNum = collector.HashAndCollect("playerNum", playerNum);
        data.isIA = collector.HashAndCollect("isIA", isIA);
        data.currentHitAnimation = this.currentHitAnimation;
        data.applyRootMotion = collector.HashAndCollect("applyRootMotion", applyRootMotion);
        data.currentBaseState = collector.HashAndCollect("currentBaseState", currentBaseState);
        data.standardYRotation = collector.HashAndCollect("standardYRotation", standardYRotation);
        data.targetRotation = collector.HashAndCollect("targetRotation", targetRotation);
        data.hitDetected = collector.HashAndCollect("hitDetected", hitDetected);
        data.hitStunDeceleration = collector.HashAndCollect("hitStunDeceleration", hitStunDeceleration);
        data.airJuggleHits = collector.HashAndCollect("airJuggleHits", airJuggleHits);
        data.shakeCharacter = collector.HashAndCollect("shakeCharacter", shakeCharacter);
        data.shakeCamera = collector.HashAndCollect("shakeCamera", shakeCamera);
        data.ignoreCollisionMass = collector.HashAndCollect("ignoreCollisionMass", ignoreCollisionMass);
        data.standUpOverride = collector.HashAndCollect("standUpOverride", standUpOverride);
        data.lit = collector.HashAndCollect("lit", lit);
        data.roundMsgCasted = collector.HashAndCollect("roundMsgCasted", roundMsgCasted);
        data.outroPlayed = collector.HashAndCollect("outroPlayed", outroPlayed);
        data.afkTimer = collector.HashAndCollect("afkTimer", afkTimer);
        data.consecutiveCrumple = collector.HashAndCollect("consecutiveCrumple", consecutiveCrumple);
        data.doAllFixedUpdate = this.doAllFixedUpdate;
        data.callGutsMove = this.callGutsMove;
        data.storedMoveTime = collector.HashAndCollect("storedMoveTime", storedMoveTime);
        data.limbInUse = this.limbInUse;
        data.limbInUseOriginalPlayer = collector.HashAndCollect("limbInUseOriginalPlayer", limbInUseOriginalPlayer);
        data.memberToDismemberSet = collector.HashAndCollect("memberToDismemberSet", memberToDismemberSet);
        data.memberToBlockSet = collector.HashAndCollect("memberToBlockSet", memberToBlockSet);
        data.memberToDismember = collector.HashAndCollect("memberToDismember", memberToDismember);
        data.memberToBlock = collector.HashAndCollect("memberToBlock", memberToBlock);
        data.gutsMovesConnected = collector.HashAndCollect("gutsMovesConnected", gutsMovesConnected);
        data.gutsMovesTotal = collector.HashAndCollect("gutsMovesTotal", gutsMovesTotal);
        data.limbsRemoved = collector.HashAndCollect("limbsRemoved", limbsRemoved);
        data.bloodLost = collector.HashAndCollect("bloodLost", bloodLost);
        data.bleedingTime = collector.HashAndCollect("bleedingTime", bleedingTime);
        data.comboHitsMax = collector.HashAndCollect("comboHitsMax", comboHitsMax);
        data.canCastGutsMove = collector.HashAndCollect("canCastGutsMove", canCastGutsMove);
        data.gutsFrozen = collector.HashAndCollect("gutsFrozen", gutsFrozen);
        data.gutsBlockConfirmed = collector.HashAndCollect("gutsBlockConfirmed", gutsBlockConfirmed);
        data.comboBlocked = collector.HashAndCollect("comboBlocked", comboBlocked);
        data.currentNumberOfLimbs = collector.HashAndCollect("currentNumberOfLimbs", currentNumberOfLimbs);
        data.isAdditionalOpponent = collector.HashAndCollect("isAdditionalOpponent", isAdditionalOpponent);
        data.lockMirror = collector.HashAndCollect("lockMirror", lockMirror);
        data.currentMemberToHeal = collector.HashAndCollect("currentMemberToHeal", currentMemberToHeal);
        data.movesDisabled = collector.HashAndCollect("movesDisabled", movesDisabled);
        data.dirX = collector.HashAndCollect("dirX", dirX);
        data.comboHits = collector.HashAndCollect("comboHits", comboHits);
        data.comboDamage = collector.HashAndCollect("comboDamage", comboDamage);
        data.comboHitDamage = collector.HashAndCollect("comboHitDamage", comboHitDamage);
        data.aiDebugger = this.aiDebugger;
        data.introPlayed = collector.HashAndCollect("introPlayed", introPlayed);
        data.useGUILayout = collector.HashAndCollect("useGUILayout", useGUILayout);
        data.enabled = collector.HashAndCollect("enabled", enabled);
        data.isActiveAndEnabled = collector.HashAndCollect("isActiveAndEnabled", isActiveAndEnabled);
        data.name = name;
        // The shader array uses CollectArray, while the color array below uses the hashing
        // variant.
        collector.CollectArray("normalShaders", ref data.normalShaders, normalShaders);
        collector.HashAndCollectArray("normalColors", ref data.normalColors, normalColors);
        // From here on, each referenced object is serialized by ClassSerializer under the name
        // given with it.
        data.character = ClassSerializer.Serialize("character", character, collector);
        data.opponent = ClassSerializer.Serialize("opponent", opponent, collector);
        data.activePullIn = ClassSerializer.Serialize("activePullIn", activePullIn, collector);
        data.opControlsScript = ClassSerializer.Serialize("opControlsScript", opControlsScript, collector);
        data.currentHit = ClassSerializer.Serialize("currentHit", currentHit, collector);
        data.myPhysicsScript = ClassSerializer.Serialize("myPhysicsScript", myPhysicsScript, collector);
        data.myMoveSetScript = ClassSerializer.Serialize("myMoveSetScript", myMoveSetScript, collector);
        data.myHitBoxesScript = ClassSerializer.Serialize("myHitBoxesScript", myHitBoxesScript, collector);
        data.characterVisual = ClassSerializer.Serialize("characterVisual", characterVisual, collector);
        data.hazardManager = ClassSerializer.Serialize("hazardManager", hazardManager, collector);
        data.opPhysicsScript = ClassSerializer.Serialize("opPhysicsScript", opPhysicsScript, collector);
        data.opHitBoxesScript = ClassSerializer.Serialize("opHitBoxesScript", opHitBoxesScript, collector);
        data.headLookScript = ClassSerializer.Serialize("headLookScript", headLookScript, collector);
        data.emulatedCam = ClassSerializer.Serialize("emulatedCam", emulatedCam, collector);
        data.objectInUse = ClassSerializer.Serialize("objectInUse", objectInUse, collector);
        data.currentMemberObjectThrown = ClassSerializer.Serialize("currentMemberObjectThrown", currentMemberObjectThrown, collector);
        data.currentUsableObjectThrown = ClassSerializer.Serialize("currentUsableObjectThrown", currentUsableObjectThrown, collector);
        data.MoveSet = ClassSerializer.Serialize("MoveSet", MoveSet, collector);
        data.Physics = ClassSerializer.Serialize("Physics", Physics, collector);
        data.transform = ClassSerializer.Serialize("transform", transform, collector);
        data.gameObject = ClassSerializer.Serialize("gameObject", gameObject, collector);
        // The projectiles array is filled into data.projectiles through the ref parameter instead
        // of being assigned.
        ClassSerializer.SerializeArray("projectiles", ref data.projectiles, projectiles, collector);
    }

    #endregion

    /// <summary>
    /// Needs a UFE object in the scene. If there is none, FindObjectOfType returns null and the
    /// subscriptions below throw. Every handler added here is removed again in OnDestroy.
    /// </summary>
    void Awake()
    {
        ufe = FindObjectOfType(typeof(UFE)) as UFE;

        // OnDismember gets three handlers: SetLimbsDismember, UpdateLimbsRemoved and AddUPoint. A
        // multicast delegate runs them in the order they were added, so the limb flags and the
        // stance change before the counters update.
        ufe.OnDismember += SetLimbsDismember;
        ufe.OnHeal += SetLimbsHeal;
        ufe.OnDismember += UpdateLimbsRemoved;
        ufe.OnGutsMove += UpdateGutsMovesTotal;
        ufe.OnHit += UpdateHitBlood;
        ufe.OnRoundEnds += UpdateBloodPerSecond;
        ufe.OnDismember += AddUPoint;
        ufe.OnGutsPanelStart += GutsPanelStart;
        ufe.OnGutsPanelEnd += GutsPanelEnd;
        ufe.OnOpponentAdded += OpponentAdded;
        // This hooks UFE's fixed-step event instead of Unity's FixedUpdate, so the bleed timer
        // only advances when UFE raises it.
        ufe.OnFixedUpdate += OnFixedUpdate;
    }

    /// <summary>
    /// Bleeding grows faster for each missing limb. With two limbs left and a step of 0.02 s, each
    /// step adds 0.02 * 2 = 0.04 s. With all four limbs, nothing is added.
    /// </summary>
    void OnFixedUpdate()
    {
        if (currentNumberOfLimbs < 4)
            bleedingTime += Time.fixedDeltaTime * (4 - currentNumberOfLimbs);

        // The opponent's comboHitsMax keeps the highest value this fighter's comboHits has
        // reached.
        if (opControlsScript != null && comboHits > opControlsScript.comboHitsMax)
            opControlsScript.comboHitsMax = comboHits;
    }

    void OpponentAdded(ControlsScript _controlsScript)
    {
    }

    /// <summary>
    /// The panel event carries the player it is for, and only the fighter with a matching playerNum
    /// freezes.
    /// </summary>
    void GutsPanelStart(GutsCharacterInfo _player)
    {
        if (_player.playerNum == playerNum)
            gutsFrozen = true;
    }

    /// <summary>
    /// When the panel closes, the player it was for unfreezes. The other fighter goes to
    /// ReadyGutsBlock, but only if it has already picked a limb to block.
    /// </summary>
    void GutsPanelEnd(GutsCharacterInfo _player)
    {
        if (_player.playerNum == playerNum)
            gutsFrozen = false;
        else if (memberToBlockSet)
            ReadyGutsBlock();
    }

    void ReadyGutsBlock()
    {
    }

    /// <summary>
    /// When another player loses a limb, this fighter counts it in limbsRemoved. When this fighter
    /// loses one, the configured dismember blood value is added to its own bloodLost.
    /// </summary>
    void UpdateLimbsRemoved(GutsCharacterInfo player, Members member, bool debug)
    {
        if (player.playerNum != playerNum)
            limbsRemoved++;
        else
            bloodLost += ufe.UFE_Config.bloodOptions.dismemberBloodValue;
    }

    void UpdateHitBlood(HitBox strokeHitBox, MoveInfo move, GutsCharacterInfo player)
    {
        // Guts moves and null moves add no hit blood, and the blood is only counted when the
        // event's player is not this fighter.
        if (player.playerNum != playerNum && move != null && !move.gutsMove)
            bloodLost += ufe.UFE_Config.bloodOptions.hitBloodValue;
    }

    void UpdateBloodPerSecond(GutsCharacterInfo winner, GutsCharacterInfo loser)
    {
        // Bleeding time is cut to whole seconds before scaling, so 3.7 s counts as 3. bleedingTime
        // is not cleared here, and every subscribed fighter adds to its own total on each round
        // end.
        bloodLost += ufe.UFE_Config.bloodOptions.hitPerSecondBloodValue * (int)bleedingTime;
    }

    void UpdateGutsMovesTotal(MoveInfo move, GutsCharacterInfo player)
    {
        // Only guts moves made by this fighter's own playerNum are counted.
        if (player.playerNum == playerNum)
            gutsMovesTotal++;
    }

    public override void ResetData(bool resetLife)
    {
        base.ResetData(resetLife);
    }

    #region Member Control Functions
    /// <summary>
    /// Returns the codes 1 to 4 for every limb, using the numbering listed above
    /// UpdateCurrentNumberOfLimbs.
    /// </summary>
    public List<int> GetAllLimbsList()
    {
        List<int> _newList = new List<int>();

        for (int i = 1; i < 5; i++)
        {
            _newList.Add(i);
        }

        return _newList;
    }

    /// <summary>
    /// Returns the codes of the limbs still attached, in ascending order. The list is empty when no
    /// limbs are left. SetRandomMemberChoice uses its Count on the opponent.
    /// </summary>
    public List<int> GetPossibleLimbsList()
    {
        List<int> _newList = new List<int>();

        if (armLeft)
            _newList.Add(1);
        if (armRight)
            _newList.Add(2);
        if (legLeft)
            _newList.Add(3);
        if (legRight)
            _newList.Add(4);

        return _newList;
    }

    // 1 = ArmLeft
    // 2 = ArmRight
    // 3 = LegLeft
    // 4 = LegRight
    public int UpdateCurrentNumberOfLimbs()
    {
        // Only counts and returns the number of limbs: arms only gives 2, everything gives 4.
        // Storing the result in currentNumberOfLimbs is left to the caller.
        int _count = 0;

        if (armLeft)
            _count++;

        if (armRight)
            _count++;

        if (legLeft)
            _count++;

        if (legRight)
            _count++;

        return _count;
    }

    public void SetLimbs(Members memberToSet)
    {
        // Passes this fighter's own info, so the playerNum check in SetLimbsDismember passes as
        // long as myInfo carries the same number. The limb is removed and the stance is
        // recomputed.
        SetLimbsDismember(myInfo, memberToSet, false);
    }

    public void ChangeLimbState(Members memberToSet, bool isHeal)
    {
        // isHeal true reattaches the limb and false removes it. Members.None returns without
        // changing anything, and any value not listed falls through unchanged.
        switch (memberToSet)
        {
            case Members.ArmLeft:
                armLeft = isHeal;
                break;
            case Members.ArmRight:
                armRight = isHeal;
                break;
            case Members.LegLeft:
                legLeft = isHeal;
                break;
            case Members.LegRight:
                legRight = isHeal;
                break;
            case Members.None:
                return;
        }
    }

    /// <summary>
    /// Ignores events aimed at other fighters. Every limb loss is followed by a stance recompute,
    /// so currentStance never lags the limb flags.
    /// </summary>
    public void SetLimbsDismember(GutsCharacterInfo info, Members memberToSet, bool debug)
    {
        if (info.playerNum != playerNum)
            return;

        ChangeLimbState(memberToSet, false);

        SetCurrentStance();
    }

    /// <summary>
    /// Mirrors SetLimbsDismember but reattaches the limb before recomputing the stance.
    /// </summary>
    public void SetLimbsHeal(GutsCharacterInfo info, Members memberToSet, bool debug)
    {
        if (info.playerNum != playerNum)
            return;

        ChangeLimbState(memberToSet, true);

        SetCurrentStance();
    }

    public void SetCurrentStance()
    {
        // The arm pair picks a block of four stances: both arms give 1-4, left only gives 5-8,
        // right only gives 9-12, no arms gives 13-16. Inside each block the legs pick the offset
        // in the order both, left only, right only, none. For example, left arm only with the
        // right leg only gives Stance7. All sixteen combinations are covered.
        if (armLeft && armRight)
        {
            if (legLeft && legRight)
                currentStance = CombatStances.Stance1;
            else if (legLeft && !legRight)
                currentStance = CombatStances.Stance2;
            else if (!legLeft && legRight)
                currentStance = CombatStances.Stance3;
            else if (!legLeft && !legRight)
                currentStance = CombatStances.Stance4;
        }
        else if (armLeft && !armRight)
        {
            if (legLeft && legRight)
                currentStance = CombatStances.Stance5;
            else if (legLeft && !legRight)
                currentStance = CombatStances.Stance6;
            else if (!legLeft && legRight)
                currentStance = CombatStances.Stance7;
            else if (!legLeft && !legRight)
                currentStance = CombatStances.Stance8;
        }
        else if (!armLeft && armRight)
        {
            if (legLeft && legRight)
                currentStance = CombatStances.Stance9;
            else if (legLeft && !legRight)
                currentStance = CombatStances.Stance10;
            else if (!legLeft && legRight)
                currentStance = CombatStances.Stance11;
            else if (!legLeft && !legRight)
                currentStance = CombatStances.Stance12;
        }
        else if (!armLeft && !armRight)
        {
            if (legLeft && legRight)
                currentStance = CombatStances.Stance13;
            else if (legLeft && !legRight)
                currentStance = CombatStances.Stance14;
            else if (!legLeft && legRight)
                currentStance = CombatStances.Stance15;
            else if (!legLeft && !legRight)
                currentStance = CombatStances.Stance16;
        }

        // During a heal move, the new stance is written into that move's first stance-change entry
        // instead of being applied now, so the heal move has to have at least one entry. Otherwise
        // the move set switches at once.
        if (currentMove != null && currentMove.isHeal)
            currentMove.stanceChanges[0].newStance = currentStance;
        else
            SetStanceDelay();
    }

    public void SetStanceDelay()
    {
        // Despite its name, this applies currentStance to the move set immediately.
        MoveSet.ChangeMoveStances(currentStance);
    }

    public bool HasAllLimbs()
    {
        if (armLeft && armRight && legLeft && legRight)
            return true;

        return false;
    }

    public bool HasLimbs()
    {
        // Returns false only when all four limbs are gone. The AI checks this before its random
        // limb loops, which only end once they find an existing limb.
        if (armLeft || armRight || legLeft || legRight)
            return true;

        return false;
    }

    public bool HasLimb(Members limb)
    {
        switch(limb)
        {
            // None logs a warning but counts as present. The same happens after the switch for any
            // other unlisted value.
            case Members.None:
                Debug.LogWarning("limbName is NONE!!");
                return true;
            case Members.ArmLeft:
                return armLeft;
            case Members.ArmRight:
                return armRight;
            case Members.LegLeft:
                return legLeft;
            case Members.LegRight:
                return legRight;
        }

        Debug.LogWarning("LimbName " + limb.ToString() + "don't exist!");
        return true;
    }

    /// <summary>
    /// A human player picks the opponent limb with a face button: X for the left arm, Y for the
    /// right arm, A for the left leg, B for the right leg. Once a limb is chosen, the flag stops
    /// further picks. If the chosen limb is already gone, the failed event fires and the flag stays
    /// clear, so another press can try again.
    /// </summary>
    void CheckMemberToDismember(AbstractInputController inputController, InputReferences inputRef)
    {
        if (!memberToDismemberSet)
        {
            // Only the step on which the button goes down counts, so holding a button does not
            // fire repeatedly.
            if (!inputController.GetButtonDown(inputRef))
                return;

            if (inputRef.engineRelatedButton == InputControlType.ActionX)
            {
                if (opControlsScript.HasLimb(Members.ArmLeft))
                    SetMemberToDismember(Members.ArmLeft);
                else
                    ufe.FireGutsMemberChoiceFailed(Members.ArmLeft, myInfo);
            }
            else if (inputRef.engineRelatedButton == InputControlType.ActionY)
            {
                if (opControlsScript.HasLimb(Members.ArmRight))
                    SetMemberToDismember(Members.ArmRight);
                else
                    ufe.FireGutsMemberChoiceFailed(Members.ArmRight, myInfo);
            }
            else if (inputRef.engineRelatedButton == InputControlType.ActionA)
            {
                if (opControlsScript.HasLimb(Members.LegLeft))
                    SetMemberToDismember(Members.LegLeft);
                else
                    ufe.FireGutsMemberChoiceFailed(Members.LegLeft, myInfo);
            }
            else if (inputRef.engineRelatedButton == InputControlType.ActionB)
            {
                if (opControlsScript.HasLimb(Members.LegRight))
                    SetMemberToDismember(Members.LegRight);
                else
                    ufe.FireGutsMemberChoiceFailed(Members.LegRight, myInfo);
            }
        }
    }

    void CheckMemberToDismemberAI()
    {
        // The AI only acts while no limb is chosen and the opponent still has at least one limb.
        if (!memberToDismemberSet && opControlsScript.HasLimbs())
        {
            // The readyActionAI latch makes the attempt, reactive and success chances roll once,
            // not on every step. Clearing it is left to code outside this class.
            if (!readyActionAI)
            {
                actionAIAttempt = CalculateRandomChance(ufe.GetCurrentAIInfo().advancedOptions.memberChoiceAttemptChance);

                if (actionAIAttempt)
                {
                    print("Member Choice will be attempted!");

                    actionAIReactive = CalculateRandomChance(ufe.GetCurrentAIInfo().advancedOptions.memberChoiceReactiveChance);
                    actionAISuccess = CalculateRandomChance(ufe.GetCurrentAIInfo().advancedOptions.memberChoiceSuccessChance);

                    if (actionAIReactive)
                        print("Member Choice will be REACTIVE TIME!");
                    else
                        print("Member Choice will be SET TIME!");

                    if (actionAISuccess)
                        print("Member Choice will be SUCCESSFUL!");
                }


                // In set-time mode, a random limb is chosen after a delay between 0.2 and 1.0 s.
                // If the attempt roll fails, nothing is ever chosen in this branch.
                if (actionAIAttempt && !actionAIReactive)
                    ufe.DelayLocalAction(() => SetRandomMemberChoice(), ufe.Random.Range(0.2f, 1.0f));

                readyActionAI = true;
            }

            // In reactive mode the AI waits until the opponent has picked a limb to block. It then
            // chooses through SetReactiveMemberChoice, and the flag that sets stops this from
            // repeating.
            if (actionAIAttempt && actionAIReactive && opControlsScript.memberToBlock != Members.None)
            {
                print("SETTING!!");
                SetReactiveMemberChoice();
            }
        }
    }

    void CheckMemberToBlock(AbstractInputController inputController, InputReferences inputRef)
    {
        // Only a button press on this step counts.
        if (!inputController.GetButtonDown(inputRef))
            return;
        
        // Blocking needs at least the UPoint cost found in the BlockGuts row of the UPointRequired
        // table, and it can be chosen only once per panel.
        if (!memberToBlockSet && myInfo.currentUPoint >= G2U_Data_UPointRequired.Instance.GetRow("BlockGuts")._UPoint_Required)
        {
            // The horizontal axis is rounded to a sign and has to match mirror. With mirror 1, a
            // tilt of 0.8 rounds to 1 and is accepted, but a tilt of 0.4 rounds to 0 and nothing
            // happens.
            int horizontalSign = Mathf.RoundToInt(inputController.GetAxisRaw(inputController.horizontalAxis));

            if ((horizontalSign < 0 && mirror == -1) || (horizontalSign > 0 && mirror == 1))
            {
                // Uses the same button-to-limb mapping as the dismember choice, and a missing own
                // limb is skipped with no failure event.
                if (inputRef.engineRelatedButton == InputControlType.ActionX && HasLimb(Members.ArmLeft))
                    SetMemberToBlock(Members.ArmLeft);
                else if (inputRef.engineRelatedButton == InputControlType.ActionY && HasLimb(Members.ArmRight))
                    SetMemberToBlock(Members.ArmRight);
                else if (inputRef.engineRelatedButton == InputControlType.ActionA && HasLimb(Members.LegLeft))
                    SetMemberToBlock(Members.LegLeft);
                else if (inputRef.engineRelatedButton == InputControlType.ActionB && HasLimb(Members.LegRight))
                    SetMemberToBlock(Members.LegRight);
            }
        }
    }

    void CheckMemberToBlockAI()
    {
        // The AI block needs the same UPoint cost, checked through HasEnoughUPoint, and at least
        // one own limb, which SetRandomMemberToBlock needs in order to finish.
        if (!memberToBlockSet && HasEnoughUPoint(G2U_Data_UPointRequired.Instance.GetRow("BlockGuts")._UPoint_Required) && HasLimbs())
        {
            // Guts blocks can be switched off per AI difficulty.
            if (ufe.GetAIDifficulty().gutsBlockEnabled)
            {
                // This shares the readyActionAI latch and the three roll fields with the dismember
                // AI. A fighter uses one path or the other in a panel, depending on which side is
                // frozen.
                if (!readyActionAI)
                {
                    actionAIAttempt = CalculateRandomChance(ufe.GetCurrentAIInfo().advancedOptions.gutsBlockAttemptChance);

                    if (actionAIAttempt)
                    {
                        actionAIReactive = CalculateRandomChance(ufe.GetCurrentAIInfo().advancedOptions.gutsBlockReactiveChance);
                        actionAISuccess = CalculateRandomChance(ufe.GetCurrentAIInfo().advancedOptions.gutsBlockSuccessChance);
                    }

                    if (actionAIAttempt && !actionAIReactive)
                        ufe.DelayLocalAction(() => SetRandomMemberToBlock(), ufe.Random.Range(0.2f, 1.0f));

                    readyActionAI = true;
                }

                // memberToDismember on this fighter is written by the opponent's
                // SetMemberToDismember. Once it stops being None, the opponent has targeted a limb
                // here, and the reactive block can respond.
                if (actionAIAttempt && actionAIReactive && memberToDismember != Members.None)
                    SetReactiveMemberToBlock();
            }
        }
    }
    #endregion

    #region Logic

    void SetReactiveMemberToBlock()
    {
        // On a successful roll the AI blocks exactly the limb the opponent targeted. Otherwise it
        // falls back to a random limb of its own.
        if (actionAISuccess)
            SetMemberToBlock(memberToDismember);
        else
            SetRandomMemberToBlock();
    }

    void SetRandomMemberToBlock()
    {
        // The loop keeps drawing 0 to 3 until the draw lands on a limb this fighter still has.
        // Callers make sure at least one exists, because otherwise it would never stop.
        bool _choosen = true;

        while (_choosen)
        {
            switch (ufe.Random.Range(0, 4))
            {
                case 0:
                    if (armLeft)
                    {
                        SetMemberToBlock(Members.ArmLeft);
                        _choosen = false;
                    }
                    break;
                case 1:
                    if (armRight)
                    {
                        SetMemberToBlock(Members.ArmRight);
                        _choosen = false;
                    }
                    break;
                case 2:
                    if (legLeft)
                    {
                        SetMemberToBlock(Members.LegLeft);
                        _choosen = false;
                    }
                    break;
                case 3:
                    if (legRight)
                    {
                        SetMemberToBlock(Members.LegRight);
                        _choosen = false;
                    }
                    break;
            }
        }
    }

    bool CalculateRandomChance(float chance)
    {
        // Zero is ruled out first, because a roll of exactly 0.0 would otherwise pass the <= test.
        if (chance == 0)
            return false;

        float _rng = ufe.Random.Range(0.0f, 1.0f);

        // The roll passes when it is at or below chance. With chance 0.25, a roll of 0.1 passes
        // and a roll of 0.6 fails. A chance of 1 passes every roll in range.
        if (_rng >= 0.0f && _rng <= chance)
            return true;
        else
            return false;
    }

    void SetReactiveMemberChoice()
    {
        // On a successful roll, the limb the opponent is blocking is excluded from the choice, so
        // the AI avoids the block. On a failed roll it chooses from all remaining limbs.
        if (actionAISuccess)
            SetRandomMemberChoice(opControlsScript.memberToBlock);
        else
            SetRandomMemberChoice();
    }

    void SetRandomMemberChoice()
    {
        SetRandomMemberChoice(Members.None);
    }

    void SetRandomMemberChoice(Members exception)
    {
        int _count = opControlsScript.GetPossibleLimbsList().Count;

        // With an excluded limb and at most one opponent limb left, the only limb could be the
        // excluded one. The method returns without choosing, and memberToDismemberSet stays false.
        if (exception != Members.None && _count <= 1)
            return;

        bool _choosen = true;

        print("CHOOSING RANDOM MEMBER CHOICE");

        // Draws again until it hits an opponent limb that still exists and is not the excluded
        // one. The first hit sets the choice and ends the loop.
        while (_choosen)
        {
            switch (ufe.Random.Range(0, 4))
            {
                case 0:
                    if (opControlsScript.armLeft && exception != Members.ArmLeft)
                    {
                        SetMemberToDismember(Members.ArmLeft);
                        _choosen = false;
                    }
                    break;
                case 1:
                    if (opControlsScript.armRight && exception != Members.ArmRight)
                    {
                        SetMemberToDismember(Members.ArmRight);
                        _choosen = false;
                    }
                    break;
                case 2:
                    if (opControlsScript.legLeft && exception != Members.LegLeft)
                    {
                        SetMemberToDismember(Members.LegLeft);
                        _choosen = false;
                    }
                    break;
                case 3:
                    if (opControlsScript.legRight && exception != Members.LegRight)
                    {
                        SetMemberToDismember(Members.LegRight);
                        _choosen = false;
                    }
                    break;
            }
        }
    }
    #endregion

    void CheckQuickStand(AbstractInputController inputController)
    {
        // Quick stand only ever shortens the remaining stun. With quickStandTime 0.5, a stunTime
        // of 1.5 drops to 0.5, while 0.3 stays as it is.
        if (UFE.config.knockDownOptions.quickStandActive)
        {
            if (inputController.GetButtonDown(InputControlType.DPadUp))
            {
                if (stunTime > UFE.config.knockDownOptions.quickStandTime)
                {
                    stunTime = UFE.config.knockDownOptions.quickStandTime;
                }
            }
        }
    }
    #region Set States
    /// <summary>
    /// The chosen limb belongs to the opponent, so it is written into the opponent's
    /// memberToDismember, while the set flag stays on this fighter. The chosen event reports this
    /// fighter's info. The opponent's block AI reacts to that field.
    /// </summary>
    public void SetMemberToDismember(Members _member)
    {
        print("Member to Dismember Set! - " + _member);
        opControlsScript.memberToDismember = _member;
        memberToDismemberSet = true;
        ufe.FireGutsMemberChosen(_member, myInfo);
    }

    /// <summary>
    /// Unlike the dismember choice, the block choice is stored on this fighter itself.
    /// </summary>
    void SetMemberToBlock(Members _member)
    {
        print("Member to Block Set! - " + _member);
        memberToBlock = _member;
        memberToBlockSet = true;
        ufe.FireGutsMemberChosen(_member, myInfo);
    }
    #endregion

    void SetupTranslateInputs(GutsInputController inputController)
    {
        // The as cast in translateInputs gives null for controllers that are not
        // GutsInputController, and then binding a device is skipped. playerNum 1 gets the first
        // device, and any other number gets the second.
        if (inputController != null)
        {
            if (playerNum == 1)
                inputController.Device = ufe.p1Device;
            else
                inputController.Device = ufe.p2Device;
        }

        // Each reference is created only once, so its heldDown keeps adding up across steps
        // instead of being reset every call.
        if (_downPAD == null) _downPAD = new InputReferences()
        {
            engineRelatedButton = InputControlType.DPadDown
        };

        if (_upPAD == null) _upPAD = new InputReferences()
        {
            engineRelatedButton = InputControlType.DPadUp
        };

        if (_downSTICK == null) _downSTICK = new InputReferences()
        {
            engineRelatedButton = InputControlType.LeftStickDown
        };

        if (_upSTICK == null) _upSTICK = new InputReferences()
        {
            engineRelatedButton = InputControlType.LeftStickUp
        };
    }

    protected override void translateInputs(AbstractInputController inputController)
    {
        // This runs first on every call, so the device binding and the four timers exist before
        // any branch below uses them.
        SetupTranslateInputs(inputController as GutsInputController);

        // Input is ignored until both fighters have finished their intros.
        if (!introPlayed || !opControlsScript.introPlayed)
            return;

        // While this fighter's guts panel is open, it can only choose an opponent limb. The return
        // below stops all movement and move input.
        if (gutsFrozen)
        {
            if (!isIA)
            {
                foreach (InputReferences _inputs in inputController.inputReferences)
                {
                    CheckMemberToDismember(inputController, _inputs);
                }
            }
            else
            {
                CheckMemberToDismemberAI();
            }

            return;
        }
        else if (opControlsScript.gutsFrozen)
        {
            if (!isIA)
            {
                foreach (InputReferences _inputs in inputController.inputReferences)
                {
                    CheckMemberToBlock(inputController, _inputs);
                }
            }
            else
            {
                CheckMemberToBlockAI();
            }

            return;
        }
        else
        {
            // Quick stand is only checked while knocked down, and not during a crumple chain.
            if (currentState == PossibleStates.Down && consecutiveCrumple == 0)
                CheckQuickStand(inputController);
        }

        // lockInputs stops input only when the round options forbid movement, while lockMovements
        // stops it every time.
        if (UFE.config.lockInputs && !UFE.config.roundOptions.allowMovement)
            return;
        if (UFE.config.lockMovements)
            return;

        // For a human player, both values come from the same verticalAxis reference, told apart by
        // the boolean argument. The AI reads the separate horizontal and vertical references.
        if (isIA)
            dirX = inputController.GetAxisRaw(inputController.horizontalAxis);
        else
            dirX = inputController.GetAxisRaw(inputController.verticalAxis, true);
        float dirY;
        if (isIA)
            dirY = inputController.GetAxisRaw(inputController.verticalAxis);
        else
            dirY = inputController.GetAxisRaw(inputController.verticalAxis, false);

        #region Walk
        // This holds for any input, so every step a grounded fighter who is not hit, not stunned and
        // has no current move is put back into Stand and, under HoldBack blocking, drops the
        // pending block. The walk and crouch code below set them again while back or down is held.
        if ((dirX < 0.1f || dirX > -0.1f) && (dirX < 0.3f || dirX > -0.3f))
        {
            if (myPhysicsScript.isGrounded && !myHitBoxesScript.isHit && currentSubState != SubStates.Stunned && currentMove == null)
            {
                currentState = PossibleStates.Stand;

                if (UFE.config.blockOptions.blockType == BlockType.HoldBack)
                    potentialBlock = false;
            }
        }

        // Walking needs more than 0.5 of tilt, so between the small reset range and 0.5 nothing
        // moves. Move takes -mirror and the rounded sign. Standing uses Move and every other state
        // uses MoveOnAir.
        if (dirX > 0.5f || dirX < -0.5f)
        {
            if ((currentState != PossibleStates.Crouch) && isBlocking == false && currentSubState != SubStates.Stunned && !blockStunned && currentMove == null && myMoveSetScript.basicMoves.moveEnabled)       //Can't move while blocking
            {
                if (currentState == PossibleStates.Stand)
                    myPhysicsScript.Move(-mirror, Mathf.RoundToInt(dirX));
                else
                    myPhysicsScript.MoveOnAir(-mirror, Mathf.RoundToInt(dirX));

                // Which sign of dirX counts as back depends on mirror. Holding that way under
                // HoldBack, while not taking off and with blocking enabled, flags a potential
                // block.
                if (mirror == -1)
                {
                    if (dirX < 0 && UFE.config.blockOptions.blockType == BlockType.HoldBack && myPhysicsScript.isTakingOff == false && myMoveSetScript.basicMoves.blockEnabled)
                        potentialBlock = true;
                }
                else if (dirX > 0 && UFE.config.blockOptions.blockType == BlockType.HoldBack && myPhysicsScript.isTakingOff == false && myMoveSetScript.basicMoves.blockEnabled)
                {
                    potentialBlock = true;
                }
            }
        }
        #endregion

        #region Vertical Axis
        // Vertical input uses the same 0.5 threshold as walking.
        if (dirY > 0.5f || dirY < -0.5f)
        {
            // Any vertical push past the threshold disables guts casting. Only an axis back at
            // exactly 0 turns it on again.
            if (dirY != 0)
                canCastGutsMove = false;

            if (dirY > 0)
            {
                if (myPhysicsScript.isTakingOff == false && myPhysicsScript.isLanding == false)
                {
                    // A zero counter means this is the first step of the up press, so the air jump
                    // and the DPadUp move test fire once per press instead of every step.
                    if (_upPAD.heldDown == 0 || _upSTICK.heldDown == 0)
                    {
                        // An air jump needs the fighter airborne, jumping allowed, and more than
                        // one jump configured.
                        if (myPhysicsScript.isGrounded == false && myInfo.physics.canJump && !ufe.deactivateJump &&
                            myInfo.physics.multiJumps > 1)
                        {
                            potentialBlock = false;
                            myPhysicsScript.Jump();
                        }

                        if (testMoveExecution(InputControlType.DPadUp))
                            return;
                    }

                    // A ground jump needs a neutral standing fighter: not frozen, not already
                    // jumping, no stored or current move, not stunned or blocking, and jumping
                    // enabled.
                    if ((myPhysicsScript.freeze == false && myPhysicsScript.IsJumping() == false &&
                     storedMove == null && currentMove == null && currentState == PossibleStates.Stand &&
                     currentSubState != SubStates.Stunned && isBlocking == false && myInfo.physics.canJump &&
                     !blockStunned && myMoveSetScript.basicMoves.jumpEnabled && !ufe.deactivateJump))
                    {
                        // jumpDelay is in frames. Six frames at 60 fps gives a delay of 0.1 s
                        // before Jump runs.
                        float takeOffDelay = ((float)myInfo.physics.jumpDelay / (float)UFE.config.fps);

                        // isTakingOff is set at once, so until the delayed Jump runs, repeat
                        // jumps, crouching and hold-back blocking are all refused.
                        myPhysicsScript.isTakingOff = true;
                        potentialBlock = false;
                        potentialParry = 0;

                        ufe.DelaySynchronizedAction(myPhysicsScript.Jump, takeOffDelay);

                        if (myMoveSetScript.AnimationExists(myMoveSetScript.basicMoves.takeOff.name))
                        {
                            myMoveSetScript.PlayBasicMove(myMoveSetScript.basicMoves.takeOff);

                            // The take-off clip is sped up to fill the delay exactly. A 0.3 s clip
                            // with a 0.1 s delay plays at speed 3.
                            if (myMoveSetScript.basicMoves.takeOff.autoSpeed)
                                myMoveSetScript.SetAnimationSpeed(myMoveSetScript.basicMoves.takeOff.name, myMoveSetScript.GetAnimationLenght(myMoveSetScript.basicMoves.takeOff.name) / takeOffDelay);
                        }
                    }
                }

                // Both up counters keep growing every step the axis is held up, so later steps
                // fail the first-press check.
                _upPAD.heldDown += Time.fixedDeltaTime;
                _upSTICK.heldDown += Time.fixedDeltaTime;
            }
            else if (dirY < 0)
            {
                // The counters are raised before the check, so a value equal to one step length
                // marks the first step of the down press. The && means the stick test only runs if
                // the DPad test succeeds.
                _downPAD.heldDown += Time.fixedDeltaTime;
                _downSTICK.heldDown += Time.fixedDeltaTime;

                if (_downPAD.heldDown == Time.fixedDeltaTime && _downSTICK.heldDown == Time.fixedDeltaTime)
                    if (testMoveExecution(InputControlType.DPadDown) && testMoveExecution(InputControlType.LeftStickDown))
                        return;

                // Crouching needs the fighter grounded and free to act. Each step it is held sets
                // Crouch again, which undoes the Stand reset in the walk section.
                if (myPhysicsScript.freeze == false && myPhysicsScript.isGrounded && currentMove == null && currentSubState != SubStates.Stunned && myPhysicsScript.isTakingOff == false && !blockStunned && myMoveSetScript.basicMoves.crouchEnabled)
                {
                    currentState = PossibleStates.Crouch;

                    // The crouch or blocking-crouch pose starts only when the crouch clip is not
                    // already playing. The held event fires on every step.
                    if (!myMoveSetScript.IsAnimationPlaying(myMoveSetScript.basicMoves.crouching.name))
                    {
                        if (isBlocking == false && !myMoveSetScript.IsAnimationPlaying(myMoveSetScript.basicMoves.crouching.name))
                        {
                            myMoveSetScript.PlayBasicMove(myMoveSetScript.basicMoves.crouching);
                            ufe.FireCrouching(myInfo);
                        }

                        if (isBlocking && !myMoveSetScript.IsAnimationPlaying(myMoveSetScript.basicMoves.blockingCrouchingPose.name))
                        {
                            myMoveSetScript.PlayBasicMove(myMoveSetScript.basicMoves.blockingCrouchingPose);
                            ufe.FireCrouching(myInfo);
                        }
                    }

                    ufe.FireCrouchingHeld(myInfo);
                }
            }
        }
        else
        {
            // A small tilt below the threshold leaves canCastGutsMove as it was, and only an exact
            // zero re-enables it.
            if (dirY == 0)
                canCastGutsMove = true;

            // Letting go of the vertical axis resets the up and down counters, so the next press
            // counts as fresh.
            _upPAD.heldDown = 0;
            _upSTICK.heldDown = 0;
            _downPAD.heldDown = 0;
            _downSTICK.heldDown = 0;
        }
        #endregion

        // Being airborne clears any potential block set earlier in this step.
        if (myPhysicsScript.isGrounded == false)
            potentialBlock = false;

        FrameLog.LogFormat(LogType.Log, "translateInputs dirX {0} dirY {1}", dirX, dirY);

        // Each input goes through three checks in order: release of a charged direction, a button
        // pressed while a direction is held, and the button on its own. The first move found is
        // stored, and the method returns.
        if (inputController.inputReferences.Count > 0)
        {
            foreach (InputReferences _inputs in inputController.inputReferences)
            {
                // A trigger input is only usable with a full gauge and outside a guts move. Each
                // later section repeats this gate for the input it reads.
                if (_inputs.inputType == InputType.TriggerAxis && myInfo.currentGaugePoints != myInfo.maxGaugePoints)
                    continue;
                if (_inputs.inputType == InputType.TriggerAxis && ufe.isInGutsMove)
                    continue;

                // Directional Move Execution Test
                if (_inputs.inputType != InputType.Button
                    && _inputs.inputType != InputType.TriggerAxis
                    && _inputs.heldDown > 0
                    && inputController.GetAxisRaw(_inputs) == 0)
                {
                    // Releasing a direction ends a hold-back block before any charge move is
                    // looked up.
                    if (UFE.config.blockOptions.blockType == BlockType.HoldBack)
                        potentialBlock = false;

                    // The hold time is passed to GetMove so charge moves can match. It is then
                    // cleared so the next hold starts from zero.
                    MoveInfo _newMove = myMoveSetScript.GetMove(new[] { _inputs.engineRelatedButton }, _inputs.heldDown, currentMove, true);
                    _inputs.heldDown = 0;

                    if (_newMove != null)
                    {
                        StoreMove(_newMove);
                        return;
                    }
                }


                // Button + Direction
                if (_inputs.inputType != InputType.Button
                    && inputController.GetAxisRaw(_inputs) != 0)
                {
                    if (_inputs.inputType == InputType.TriggerAxis && myInfo.currentGaugePoints != myInfo.maxGaugePoints)
                        continue;
                    if (_inputs.inputType == InputType.TriggerAxis && ufe.isInGutsMove)
                        continue;

                    // Every other input is scanned for a button or trigger that went down on this
                    // step, to pair with the held direction.
                    foreach (InputReferences _inputs2 in inputController.inputReferences)
                    {
                        if (_inputs2.inputType == InputType.TriggerAxis && myInfo.currentGaugePoints != myInfo.maxGaugePoints)
                            continue;
                        if (_inputs2.inputType == InputType.TriggerAxis && ufe.isInGutsMove)
                            continue;

                        // Ignore DPad
                        if (_inputs2.engineRelatedButton == InputControlType.DPadLeft ||
                            _inputs2.engineRelatedButton == InputControlType.DPadRight ||
                            _inputs2.engineRelatedButton == InputControlType.DPadUp ||
                            _inputs2.engineRelatedButton == InputControlType.DPadDown)
                            continue;

                        if (_inputs2.inputType == InputType.Button || _inputs2.inputType == InputType.TriggerAxis)
                        {
                            if (inputController.GetButtonDown(_inputs2))
                            {
                                // Modify Input for Horizontal Axis
                                InputControlType _directionInput = _inputs.engineRelatedButton;
                                // A horizontal axis is turned into a direction relative to facing.
                                // With mirror 1 the sign flips: an axis of 1 times -1 gives
                                // DPadLeft. With mirror -1, an axis of 1 stays DPadRight.
                                if (_inputs.inputType == InputType.HorizontalAxis)
                                {
                                    float _newDirX = inputController.GetAxisRaw(_inputs) * (mirror > 0 ? -1f : 1f);
                                    _directionInput = _newDirX > 0 ? InputControlType.DPadRight : InputControlType.DPadLeft;
                                }
                                else if (_inputs.inputType == InputType.VerticalAxis)
                                {
                                    // A vertical axis maps to DPadUp when positive and to DPadDown
                                    // otherwise.
                                    _directionInput = inputController.GetAxisRaw(_inputs) > 0 ? InputControlType.DPadUp : InputControlType.DPadDown;
                                }

                                MoveInfo _newMove = myMoveSetScript.GetMove(new[] { _directionInput, _inputs2.engineRelatedButton }, 0, currentMove);

                                if (_newMove != null)
                                {
                                    StoreMove(_newMove);
                                    return;
                                }
                            }
                        }
                    }
                }


                // Button
                if (_inputs.inputType == InputType.Button
                    || _inputs.inputType == InputType.TriggerAxis)
                {
                    // lockInputs disables every button and trigger in this section.
                    if (!UFE.config.lockInputs) // Lock all inputs
                    {
                        if (_inputs.inputType == InputType.TriggerAxis && myInfo.currentGaugePoints != myInfo.maxGaugePoints)
                            continue;
                        if (_inputs.inputType == InputType.TriggerAxis && ufe.isInGutsMove)
                            continue;

                        // Check for Plinking input
                        if (inputController.GetButton(_inputs))
                        {
                            InputControlType _newInputs;

                            // Left-stick directions are mapped onto their DPad equivalents, so
                            // moves defined only on the DPad also match the stick.
                            if (_inputs.engineRelatedButton == InputControlType.LeftStickLeft)
                                _newInputs = InputControlType.DPadLeft;
                            else if (_inputs.engineRelatedButton == InputControlType.LeftStickRight)
                                _newInputs = InputControlType.DPadRight;
                            else if (_inputs.engineRelatedButton == InputControlType.LeftStickUp)
                                _newInputs = InputControlType.DPadUp;
                            else if (_inputs.engineRelatedButton == InputControlType.LeftStickDown)
                                _newInputs = InputControlType.DPadDown;
                            else
                                _newInputs = _inputs.engineRelatedButton;

                            // For a human player with mirror above 0, left and right swap, so
                            // directions follow facing. AI input is used as given.
                            if (!isIA)
                            {
                                if (_newInputs == InputControlType.DPadRight && mirror > 0)
                                    _newInputs = InputControlType.DPadLeft;
                                else if (_newInputs == InputControlType.DPadLeft && mirror > 0)
                                    _newInputs = InputControlType.DPadRight;
                            }

                            // Holding any configured block button starts a block, unless the
                            // fighter is stunned, block-stunned, taking off, or has blocking
                            // disabled.
                            if (myMoveSetScript.CompareBlockButtons(_newInputs)
                                && currentSubState != SubStates.Stunned
                                && !myPhysicsScript.isTakingOff
                                && !blockStunned && myMoveSetScript.basicMoves.blockEnabled)
                            {
                                potentialBlock = true;
                                CheckBlocking(true);
                            }

                            // Each step the button is held adds to its hold time. The plinking
                            // window below and the release lookup both read this.
                            _inputs.heldDown += Time.fixedDeltaTime;

                            // The plinking window is plinkingDelay frames turned into seconds: 3
                            // frames at 60 fps gives 0.05 s. A second button pressed inside the
                            // window, while no move is running, can form a two-button move.
                            if (!ufe.deactivatePlinking
                                && currentMove == null
                                && _inputs.heldDown <= (float)UFE.config.plinkingDelay / (float)UFE.config.fps)
                            {
                                // Get second button
                                foreach (InputReferences _inputs2 in inputController.inputReferences)
                                {
                                    if (_inputs2 == _inputs)
                                        continue;

                                    // Only a plain button pressed on this same step counts as the
                                    // partner, and its hold time is started as well.
                                    if (_inputs2.inputType == InputType.Button && inputController.GetButtonDown(_inputs2))
                                    {
                                        _inputs2.heldDown += Time.fixedDeltaTime;
                                        MoveInfo _newMove = myMoveSetScript.GetMove(new[] { _newInputs, _inputs2.engineRelatedButton }, 0, currentMove, false, true);

                                        if (_newMove != null)
                                        {
                                            if (currentMove == null || currentMove.currentFrame <= UFE.config.plinkingDelay)
                                            {
                                                // Any current move is killed before the pair is
                                                // stored, so the two-button move replaces it.
                                                KillCurrentMove();
                                                StoreMove(_newMove);
                                                return;
                                            }
                                        }
                                    }
                                }
                            }


                        }

                        if (inputController.GetButtonDown(_inputs))
                        {
                            // A trigger press skips the direction mapping and looks up its own
                            // control directly, still behind the full-gauge and no-guts-move gate.
                            if (_inputs.inputType == InputType.TriggerAxis)
                            {
                                if (myInfo.currentGaugePoints != myInfo.maxGaugePoints)
                                    continue;
                                if (ufe.isInGutsMove)
                                    continue;

                                MoveInfo _newMove = myMoveSetScript.GetMove(new[] { _inputs.engineRelatedButton }, 0, currentMove);
                                if (_newMove != null)
                                {
                                    StoreMove(_newMove);
                                    return;
                                }
                            }
                            else
                            {
                                InputControlType _newInputs;

                                if (_inputs.engineRelatedButton == InputControlType.LeftStickLeft)
                                    _newInputs = InputControlType.DPadLeft;
                                else if (_inputs.engineRelatedButton == InputControlType.LeftStickRight)
                                    _newInputs = InputControlType.DPadRight;
                                else if (_inputs.engineRelatedButton == InputControlType.LeftStickUp)
                                    _newInputs = InputControlType.DPadUp;
                                else if (_inputs.engineRelatedButton == InputControlType.LeftStickDown)
                                    _newInputs = InputControlType.DPadDown;
                                else
                                    _newInputs = _inputs.engineRelatedButton;

                                if (!isIA)
                                {
                                    if (_newInputs == InputControlType.DPadRight && mirror > 0)
                                        _newInputs = InputControlType.DPadLeft;
                                    else if (_newInputs == InputControlType.DPadLeft && mirror > 0)
                                        _newInputs = InputControlType.DPadRight;
                                }

                                // A single press is looked up with a hold time of 0.
                                MoveInfo _newMove = myMoveSetScript.GetMove(new[] { _newInputs }, 0, currentMove);

                                if (_newMove != null)
                                {
                                    StoreMove(_newMove);
                                    return;
                                }
                            }
                        }

                        if (inputController.GetButtonUp(_inputs))
                        {
                            InputControlType _newInputs;

                            if (_inputs.engineRelatedButton == InputControlType.LeftStickLeft)
                                _newInputs = InputControlType.DPadLeft;
                            else if (_inputs.engineRelatedButton == InputControlType.LeftStickRight)
                                _newInputs = InputControlType.DPadRight;
                            else if (_inputs.engineRelatedButton == InputControlType.LeftStickUp)
                                _newInputs = InputControlType.DPadUp;
                            else if (_inputs.engineRelatedButton == InputControlType.LeftStickDown)
                                _newInputs = InputControlType.DPadDown;
                            else
                                _newInputs = _inputs.engineRelatedButton;

                            if (!isIA)
                            {
                                if (_newInputs == InputControlType.DPadRight && mirror > 0)
                                    _newInputs = InputControlType.DPadLeft;
                                else if (_newInputs == InputControlType.DPadLeft && mirror > 0)
                                    _newInputs = InputControlType.DPadRight;
                            }

                            // Release moves are looked up with the held time, and the timer is
                            // cleared afterwards.
                            MoveInfo _newMove = myMoveSetScript.GetMove(new[] { _newInputs }, _inputs.heldDown, currentMove, true);
                            _inputs.heldDown = 0;

                            if (_newMove != null)
                            {
                                StoreMove(_newMove);
                                return;
                            }

                            // A block only ends when no release move was found, and not while
                            // taking off.
                            if (myMoveSetScript.CompareBlockButtons(_newInputs) && !myPhysicsScript.isTakingOff)
                            {
                                potentialBlock = false;
                                CheckBlocking(false);
                            }
                        }
                    }
                }
            }
        }

    }

    void StoreMove(MoveInfo _move)
    {
        // A later call overwrites the stored move. The buffer time is executionBufferTime frames
        // turned into seconds: 10 frames at 60 fps is about 0.167 s.
        FrameLog.Log("StoreMove " + _move.moveName);
        storedMove = _move;
        storedMoveTime = (float)UFE.config.executionBufferTime / (float)UFE.config.fps;
    }

    void OnDestroy()
    {
        // Removes every handler added in Awake, so UFE stops calling into this destroyed
        // component.
        ufe.OnDismember -= SetLimbsDismember;
        ufe.OnHeal -= SetLimbsHeal;
        ufe.OnDismember -= UpdateLimbsRemoved;
        ufe.OnGutsMove -= UpdateGutsMovesTotal;
        ufe.OnHit -= UpdateHitBlood;
        ufe.OnRoundEnds -= UpdateBloodPerSecond;
        ufe.OnDismember -= AddUPoint;
        ufe.OnGutsPanelStart -= GutsPanelStart;
        ufe.OnGutsPanelEnd -= GutsPanelEnd;
        ufe.OnOpponentAdded -= OpponentAdded;
        ufe.OnFixedUpdate -= OnFixedUpdate;
    }
}
