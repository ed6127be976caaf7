/*
 * Runs the practice-mode dummy. It only activates when FlowControl's game mode is single-player
 * practice; it then forces Hard AI difficulty and hooks round start and the practice menu's
 * events. At each round start it caches both players' ControlsScripts and sets the dummy to
 * standing. Behaviour changes from the menu swap the AI info asset sent to the engine.
 * Stance-comparison events heal or dismember each limb that differs from a reference set, then
 * switch that fighter's move set to the matching combat stance. Player handlers act on player 1,
 * the IA handlers on player 2.
 */
using UnityEngine;

public class TrainingManager : MonoBehaviour
{
    private UFE ufe;
    /// <summary>
    /// Found in Start, and only in practice mode. OnDestroy uses it to detach the handlers.
    /// </summary>
    private PraticeManager praticeManager;

    [Header("TRAINING ASSETS INFO")]
    public AIInfo trainingInfoStand;
    public AIInfo trainingInfoJump;
    public AIInfo trainingInfoDefend;
    public AIInfo trainingInfoIA;
    public AIInfo trainingInfoCrouch;

    private bool initialized;

    /// <summary>
    /// Index 0 holds player 1 and index 1 player 2. Heal and Dismember index it with the player
    /// number minus one, so they depend on a round having begun.
    /// </summary>
    private ControlsScript[] controlsScript = new ControlsScript[2];

    void Awake()
    {
        ufe = FindObjectOfType<UFE>();
    }

    void Start()
    {
        if (FlowControl.instance.gameMode == GameModeType.SinglePlayer_Pratice)
        {
            // Only practice mode continues past here; in any other mode nothing is subscribed.
            FlowControl.instance.chosenDifficulty = AIDifficultyLevel.Hard;
            ufe.OnRoundBegins += new UFE.IntHandler(Initialize);
            praticeManager = FindObjectOfType<PraticeManager>();

            if (praticeManager != null)
            {
                praticeManager.OnChangeDummyBehaviour += new PraticeManager.ChangeDummyBehaviour(SwitchBehaviour);
                praticeManager.OnCompareStancesPlayer += new PraticeManager.CompareStances(praticeManager_OnCompareStancesPlayer);
                praticeManager.OnCompareStancesIA += new PraticeManager.CompareStances(praticeManager_OnCompareStancesIA);
            }
        }
    }

    void praticeManager_OnCompareStancesIA(bool hasRightArm, bool hasLeftArm, bool hasRightLeg, bool hasLeftLeg, CombatStances currentStance, bool hasRightArmRef, bool hasLeftArmRef, bool hasRightLegRef, bool hasLeftLegRef)
    {
        // Each limb is compared with its reference flag, and unchanged limbs are left alone. A
        // limb that differs is healed if it is present now and dismembered if it is absent.
        // Example: hasLeftLeg false with hasLeftLegRef true dismembers player 2's left leg.
        if (hasRightArm != hasRightArmRef)
        {
            if (hasRightArm)
            {
                Heal(2, Members.ArmRight);
            }
            else
            {
                Dismember(2, Members.ArmRight);
            }
        }

        if (hasLeftArm != hasLeftArmRef)
        {
            if (hasLeftArm)
            {
                Heal(2, Members.ArmLeft);
            }
            else
            {
                Dismember(2, Members.ArmLeft);
            }
        }

        if (hasRightLeg != hasRightLegRef)
        {
            if (hasRightLeg)
            {
                Heal(2, Members.LegRight);
            }
            else
            {
                Dismember(2, Members.LegRight);
            }
        }

        if (hasLeftLeg != hasLeftLegRef)
        {
            if (hasLeftLeg)
            {
                Heal(2, Members.LegLeft);
            }
            else
            {
                Dismember(2, Members.LegLeft);
            }
        }

        // BoolToStance takes left arm, left leg, right arm, right leg, unlike the right-first
        // order of the handler's parameters.
        ufe.GetPlayer2ControlsScript().MoveSet.ChangeMoveStances(BoolToStance(hasLeftArm, hasLeftLeg, hasRightArm, hasRightLeg));
    }

    void praticeManager_OnCompareStancesPlayer(bool hasRightArm, bool hasLeftArm, bool hasRightLeg, bool hasLeftLeg, CombatStances currentStance, bool hasRightArmRef, bool hasLeftArmRef, bool hasRightLegRef, bool hasLeftLegRef)
    {
        if (hasRightArm != hasRightArmRef)
        {
            if (hasRightArm)
            {
                Heal(1, Members.ArmRight);
            }
            else
            {
                Dismember(1, Members.ArmRight);
            }
        }

        if (hasLeftArm != hasLeftArmRef)
        {
            if (hasLeftArm)
            {
                Heal(1, Members.ArmLeft);
            }
            else
            {
                Dismember(1, Members.ArmLeft);
            }
        }

        if (hasRightLeg != hasRightLegRef)
        {
            if (hasRightLeg)
            {
                Heal(1, Members.LegRight);
            }
            else
            {
                Dismember(1, Members.LegRight);
            }
        }

        if (hasLeftLeg != hasLeftLegRef)
        {
            if (hasLeftLeg)
            {
                Heal(1, Members.LegLeft);
            }
            else
            {
                Dismember(1, Members.LegLeft);
            }
        }

        ufe.GetPlayer1ControlsScript().MoveSet.ChangeMoveStances(BoolToStance(hasLeftArm, hasLeftLeg, hasRightArm, hasRightLeg));
    }

    /// <summary>
    /// Maps the sixteen limb combinations to Stance1 through Stance16. Start at 1, then add 8 for a
    /// missing left arm, 4 for a missing right arm, 2 for a missing left leg and 1 for a missing
    /// right leg. Example: left arm and right leg present, left leg and right arm missing gives 1 +
    /// 4 + 2 = Stance7; all limbs missing gives Stance16.
    /// </summary>
    CombatStances BoolToStance(bool _leftArm, bool _leftLeg, bool _rightArm, bool _rightLeg)
    {
        if (_leftArm && _leftLeg && _rightArm && _rightLeg)
        {
            return CombatStances.Stance1;
        }
        else if (_leftArm && _leftLeg && _rightArm && !_rightLeg)
        {
            return CombatStances.Stance2;
        }
        else if (_leftArm && !_leftLeg && _rightArm && _rightLeg)
        {
            return CombatStances.Stance3;
        }
        else if (_leftArm && !_leftLeg && _rightArm && !_rightLeg)
        {
            return CombatStances.Stance4;
        }
        else if (_leftArm && _leftLeg && !_rightArm && _rightLeg)
        {
            return CombatStances.Stance5;
        }
        else if (_leftArm && _leftLeg && !_rightArm && !_rightLeg)
        {
            return CombatStances.Stance6;
        }
        else if (_leftArm && !_leftLeg && !_rightArm && _rightLeg)
        {
            return CombatStances.Stance7;
        }
        else if (_leftArm && !_leftLeg && !_rightArm && !_rightLeg)
        {
            return CombatStances.Stance8;
        }
        else if (!_leftArm && _leftLeg && _rightArm && _rightLeg)
        {
            return CombatStances.Stance9;
        }
        else if (!_leftArm && _leftLeg && _rightArm && !_rightLeg)
        {
            return CombatStances.Stance10;
        }
        else if (!_leftArm && !_leftLeg && _rightArm && _rightLeg)
        {
            return CombatStances.Stance11;
        }
        else if (!_leftArm && !_leftLeg && _rightArm && !_rightLeg)
        {
            return CombatStances.Stance12;
        }
        else if (!_leftArm && _leftLeg && !_rightArm && _rightLeg)
        {
            return CombatStances.Stance13;
        }
        else if (!_leftArm && _leftLeg && !_rightArm && !_rightLeg)
        {
            return CombatStances.Stance14;
        }
        else if (!_leftArm && !_leftLeg && !_rightArm && _rightLeg)
        {
            return CombatStances.Stance15;
        }
        else if (!_leftArm && !_leftLeg && !_rightArm && !_rightLeg)
        {
            return CombatStances.Stance16;
        }

        return CombatStances.Stance1;
    }

    void OnDestroy()
    {
        if (praticeManager != null)
        {
            praticeManager.OnChangeDummyBehaviour -= new PraticeManager.ChangeDummyBehaviour(SwitchBehaviour);
            praticeManager.OnCompareStancesPlayer -= new PraticeManager.CompareStances(praticeManager_OnCompareStancesPlayer);
            praticeManager.OnCompareStancesIA -= new PraticeManager.CompareStances(praticeManager_OnCompareStancesIA);
        }

        // This runs in every game mode; removing a handler that was never added leaves the event
        // unchanged.
        ufe.OnRoundBegins -= new UFE.IntHandler(Initialize);
    }

    void Initialize(int newInt)
    {
        controlsScript[0] = ufe.GetPlayer1ControlsScript();
        controlsScript[1] = ufe.GetPlayer2ControlsScript();

        initialized = true;

        // Each round start resets the dummy to the standing behaviour.
        SwitchBehaviour(DummyStates.Stand);
    }

    void SwitchBehaviour(DummyStates _state)
    {
        // A state without a case here sends nothing to the engine.
        switch (_state)
        {
            case DummyStates.Stand:
                ufe.FireTrainingSwitchInfo(trainingInfoStand);
                break;
            case DummyStates.Defend:
                ufe.FireTrainingSwitchInfo(trainingInfoDefend);
                break;
            case DummyStates.Jump:
                ufe.FireTrainingSwitchInfo(trainingInfoJump);
                break;
            case DummyStates.CPU:
                ufe.FireTrainingSwitchInfo(trainingInfoIA);
                break;
            case DummyStates.Crouch:
                ufe.FireTrainingSwitchInfo(trainingInfoCrouch);
                break;
            default:
                break;
        }
    }

    void Dismember(int _player, Members _member)
    {
        // Dismembering deals 240 damage, the amount Heal restores, then raises the engine's
        // dismember event for the player, numbered from 1.
        controlsScript[_player - 1].DamageMe(240, true);
        ufe.FireDismember(_player, _member, true);
    }

    void Heal(int _player, Members _member)
    {
        controlsScript[_player - 1].HealMe(240);
        // The visual heal effect starts with the fighter's info before the engine's heal event is
        // raised.
        ufe.FireVisualHealStart(controlsScript[_player - 1].myInfo, _member, true, 10);
        ufe.FireHeal(_player, _member, true);
    }
}
