/*
 * Keyboard debug controls for a training match: while a modifier key is held, number keys damage
 * or heal limbs, fill the guts gauge, move U points, or switch the training AI info. Start
 * subscribes Initialize to the UFE round-begin event. Initialize caches both players'
 * ControlsScripts and sets initialized, which Update checks before it reads any input. Update
 * tests the modifiers in the order Z, X, C, V, Alpha0 and acts only on the first one held. Each
 * action changes the player's state directly, then fires the matching UFE event.
 */
using UnityEngine;
using DG.Tweening;

public class TrainingDebug : MonoBehaviour
{
    private UFE ufe;
    /// <summary>
    /// Stays false until the first round begins, because controlsScript is empty before Initialize
    /// runs.
    /// </summary>
    private bool initialized;

    [Header("Activate Debug Characters (Overrides CharSelect)")]
    public bool debugCharsActive;
    public Characters player1Character;
    public Characters player2Character;

    //Handle to training objects to contain all information
    [Header("TRAINING ASSETS INFO")]
    public AIInfo trainingInfoIdle;
    public AIInfo trainingInfoJump;
    public AIInfo trainingInfoBlock;
    public AIInfo trainingInfoIA; //for training with AI enemies

    //Store reference to Control Objects for future reference and alterations
    private ControlsScript[] controlsScript = new ControlsScript[2];

    /// <summary>
    /// Step by which ChargeUBar adds or removes U points on each key press.
    /// </summary>
    public int limbscount = 1;
    /// <summary>
    /// A UFE instance must already be in the scene here, since the lookup result is used without a
    /// null check.
    /// </summary>
    void Start()
    {
        ufe = FindObjectOfType<UFE>();
        ufe.OnRoundBegins += Initialize;
    }

    /// <summary>
    /// Alpha1 to Alpha4 pick player 1's left arm, right arm, left leg and right leg; Alpha7 to
    /// Alpha0 pick the same limbs of player 2. Dismembering acts only on a limb the player still
    /// has, calling DamageMe(240, true) and then FireDismember. Healing acts only on a missing
    /// limb, calling HealMe(240), then the visual heal start, then FireHeal. The log line prints
    /// for any matching key, even when the limb state made the branch do nothing.
    /// </summary>
    private void AffectLimbs(bool isHeal)//Input control for dismembers
    {
        // Used only to label the log message.
        string eventType = (isHeal) ? "Healed" : "Dismembered";

        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            if (!isHeal)
            {
                if(controlsScript[0].HasLimb(Members.ArmLeft))
                {
                    // DamageMe runs before FireDismember, so the damage is already applied when
                    // the event fires.
                    controlsScript[0].DamageMe(240, true);
                    ufe.FireDismember(1, Members.ArmLeft, true);
                }
            }
            else //If healing, player doesnt have a limb, and will heal
            {
                if(!controlsScript[0].HasLimb(Members.ArmLeft))
                {
                    controlsScript[0].HealMe(240);
                    // The visual event is fired first and takes the character's myInfo, while
                    // FireHeal takes the player number.
                    ufe.FireVisualHealStart(controlsScript[0].myInfo, Members.ArmLeft, true, 10);
                    ufe.FireHeal(1, Members.ArmLeft, true);
                }
            }
            print(eventType +  " by DEBUG - Player 1 Arm Left");
        }

        else if (Input.GetKeyDown(KeyCode.Alpha2))
        {
            if (!isHeal)
            {
                if (controlsScript[0].HasLimb(Members.ArmRight))
                {
                    controlsScript[0].DamageMe(240, true);
                    ufe.FireDismember(1, Members.ArmRight, true);
                }
            }
            else //If healing, player doesnt have a limb, and will heal
            {
                if (!controlsScript[0].HasLimb(Members.ArmRight))
                {
                    controlsScript[0].HealMe(240);
                    ufe.FireVisualHealStart(controlsScript[0].myInfo, Members.ArmRight, true, 10);
                    ufe.FireHeal(1, Members.ArmRight, true);
                }
            }
            print(eventType +  " by DEBUG - Player 1 Arm Right");
        }
        else if (Input.GetKeyDown(KeyCode.Alpha3))
        {
            if (!isHeal)
            {
                if (controlsScript[0].HasLimb(Members.LegLeft))
                {
                    controlsScript[0].DamageMe(240, true);
                    ufe.FireDismember(1, Members.LegLeft, true);
                }
            }
            else //If healing, player doesnt have a limb, and will heal
            {
                if (!controlsScript[0].HasLimb(Members.LegLeft))
                {
                    controlsScript[0].HealMe(240);
                    ufe.FireVisualHealStart(controlsScript[0].myInfo, Members.LegLeft, true, 10);
                    ufe.FireHeal(1, Members.LegLeft, true);
                }
            }
            print(eventType +  " by DEBUG - Player 1 Leg Left");
        }
        else if (Input.GetKeyDown(KeyCode.Alpha4))
        {
            if (!isHeal)
            {
                if (controlsScript[0].HasLimb(Members.LegRight))
                {
                    controlsScript[0].DamageMe(240, true);
                    ufe.FireDismember(1, Members.LegRight, true);
                }
            }
            else //If healing, player doesnt have a limb, and will heal
            {
                if (!controlsScript[0].HasLimb(Members.LegRight))
                {
                    controlsScript[0].HealMe(240);
                    ufe.FireVisualHealStart(controlsScript[0].myInfo, Members.LegRight, true, 10);
                    ufe.FireHeal(1, Members.LegRight, true);
                }
            }
            print(eventType +  " by DEBUG - Player 1 Leg Right");
        }

        else if (Input.GetKeyDown(KeyCode.Alpha7))
        {
            if (!isHeal)
            {
                if (controlsScript[1].HasLimb(Members.ArmLeft))
                {
                    controlsScript[1].DamageMe(240, true);
                    ufe.FireDismember(2, Members.ArmLeft, true);
                }
            }
            else //If healing, player doesnt have a limb, and will heal
            {
                if (!controlsScript[1].HasLimb(Members.ArmLeft))
                {
                    controlsScript[1].HealMe(240);
                    ufe.FireVisualHealStart(controlsScript[1].myInfo, Members.ArmLeft, true, 10);
                    ufe.FireHeal(2, Members.ArmLeft, true);
                }
            }
            print(eventType +  " by DEBUG - Player 2 Arm Left");
        }

        else if (Input.GetKeyDown(KeyCode.Alpha8))
        {
            if (!isHeal)
            {
                if (controlsScript[1].HasLimb(Members.ArmRight))
                {
                    controlsScript[1].DamageMe(240, true);
                    ufe.FireDismember(2, Members.ArmRight, true);
                }
            }
            else //If healing, player doesnt have a limb, and will heal
            {
                if (!controlsScript[1].HasLimb(Members.ArmRight))
                {
                    controlsScript[1].HealMe(240);
                    ufe.FireVisualHealStart(controlsScript[1].myInfo, Members.ArmRight, true, 10);
                    ufe.FireHeal(2, Members.ArmRight, true);
                }
            }
            print(eventType +  " by DEBUG - Player 2 Arm Right");
        }

        else if (Input.GetKeyDown(KeyCode.Alpha9))
        {
            if (!isHeal)
            {
                if (controlsScript[1].HasLimb(Members.LegLeft))
                {
                    controlsScript[1].DamageMe(240, true);
                    ufe.FireDismember(2, Members.LegLeft, true);
                }
            }
            else //If healing, player doesnt have a limb, and will heal
            {
                if (!controlsScript[1].HasLimb(Members.LegLeft))
                {
                    controlsScript[1].HealMe(240);
                    ufe.FireVisualHealStart(controlsScript[1].myInfo, Members.LegLeft, true, 10);
                    ufe.FireHeal(2, Members.LegLeft, true);
                }
            }
            print(eventType +  " by DEBUG - Player 2 Leg Left");
        }

        else if (Input.GetKeyDown(KeyCode.Alpha0))
        {
            // This Alpha0 case is reached only while Z or X is held, since Update sends a held
            // Alpha0 with no other modifier to Training.
            if (!isHeal)
            {
                if (controlsScript[1].HasLimb(Members.LegRight))
                {
                    controlsScript[1].DamageMe(240, true);
                    ufe.FireDismember(2, Members.LegRight, true);
                }
            }
            else //If healing, player doesnt have a limb, and will heal
            {
                if (!controlsScript[1].HasLimb(Members.LegRight))
                {
                    controlsScript[1].HealMe(240);
                    ufe.FireVisualHealStart(controlsScript[1].myInfo, Members.LegRight, true, 10);
                    ufe.FireHeal(2, Members.LegRight, true);
                }
            }
            print(eventType +  " by DEBUG - Player 2 Leg Right");
        }
    }
    /// <summary>
    /// Alpha1 adds 999 to player 1's gauge and Alpha2 adds 999 to player 2's gauge. FireGutsGauge
    /// is fired with no arguments in either case.
    /// </summary>
    private void ChargeGutsBar()
    {
        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            controlsScript[0].AddGauge(999);
            ufe.FireGutsGauge();
        }

        else if(Input.GetKeyDown(KeyCode.Alpha2))
        {
            controlsScript[1].AddGauge(999);
            ufe.FireGutsGauge();
        }
    }
    /// <summary>
    /// Works on the myInfo fields directly rather than through a ControlsScript method. Adding is
    /// allowed only below uPointSlots and removing only above zero, and both limits are tested
    /// before the step is applied. For example, with limbscount 1 and 3 of 4 slots filled, a press
    /// gives 4 and further presses do nothing.
    /// </summary>
    private void ChargeUBar()
    {
        if (Input.GetKeyDown(KeyCode.Alpha1))//Add Points
        {

            if (controlsScript[0].myInfo.currentUPoint < controlsScript[0].myInfo.uPointSlots)
            {
                controlsScript[0].myInfo.currentUPoint += limbscount;
                print("CURRENT U BAR DEBUG P1 - " + controlsScript[0].myInfo.currentUPoint);
                ufe.FireUPointGain(controlsScript[0].myInfo);
            }
        }
        else if (Input.GetKeyDown(KeyCode.Alpha2))
        {
            if (controlsScript[1].myInfo.currentUPoint < controlsScript[1].myInfo.uPointSlots)
            {
                controlsScript[1].myInfo.currentUPoint += limbscount;
                print("CURRENT U BAR DEBUG P2 - " + controlsScript[1].myInfo.currentUPoint);
                ufe.FireUPointGain(controlsScript[1].myInfo);
            }
        }

        else if (Input.GetKeyDown(KeyCode.Alpha3))//Remove Points
        {
            if(controlsScript[0].myInfo.currentUPoint > 0)
            {
                controlsScript[0].myInfo.currentUPoint -= limbscount;
                print("CURRENT U BAR DEBUG P1 - " + controlsScript[0].myInfo.currentUPoint);
                // Removal is always reported with Upoints.dodge.
                ufe.FireUPointUse(controlsScript[0].myInfo, Upoints.dodge);
            }
        }
        else if (Input.GetKeyDown(KeyCode.Alpha4))
        {
            if (controlsScript[1].myInfo.currentUPoint > 0)
            {
                controlsScript[1].myInfo.currentUPoint -= limbscount;
                print("CURRENT U BAR DEBUG P2 - " + controlsScript[1].myInfo.currentUPoint);
                ufe.FireUPointUse(controlsScript[1].myInfo, Upoints.dodge);
            }
        }
    }
    // Update is called once per frame
    void Update()
    {
        // The handlers index controlsScript without null checks, so input is ignored until
        // Initialize has filled it.
        if (initialized)
        {
            // Modifiers use GetKey, which is true while held, and the handlers use GetKeyDown, so
            // each number key press acts once for as long as the modifier is held.
            if (Input.GetKey(KeyCode.Z))
            {
                AffectLimbs(false);
            }
            else if (Input.GetKey(KeyCode.X))
            {
                AffectLimbs(true);
            }
            else if (Input.GetKey(KeyCode.C))
            {
                ChargeGutsBar();
            }
            else if (Input.GetKey(KeyCode.V))
            {
                ChargeUBar();
            }

            else if(Input.GetKey(KeyCode.Alpha0))
            {
                Training();
            }
        }
    }

    /// <summary>
    /// I, J, B and P send the idle, jump, block or AI training info through FireTrainingSwitchInfo;
    /// this runs only while Alpha0 is held.
    /// </summary>
    void Training()
    {
        //IDLE
        if (Input.GetKeyDown(KeyCode.I))
        {
            ufe.FireTrainingSwitchInfo(trainingInfoIdle);
        }
        //JUMP
        else if(Input.GetKeyDown(KeyCode.J))
        {
            ufe.FireTrainingSwitchInfo(trainingInfoJump);
        }
        //BLOCK
        else if(Input.GetKeyDown(KeyCode.B))
        {
            ufe.FireTrainingSwitchInfo(trainingInfoBlock);
        }
        //IA
        else if (Input.GetKeyDown(KeyCode.P))
        {
            ufe.FireTrainingSwitchInfo(trainingInfoIA);
        }
    }
    /// <summary>
    /// Runs at every round begin, so the cached scripts are fetched again and every round starts
    /// with the idle training info sent through PlayIDLE.
    /// </summary>
    void Initialize(int newInt)
    {
        controlsScript[0] = ufe.GetPlayer1ControlsScript();
        controlsScript[1] = ufe.GetPlayer2ControlsScript();

        initialized = true;

        PlayIDLE();
    }
    void PlayIDLE()
    {
        ufe.FireTrainingSwitchInfo(trainingInfoIdle);
    }
    /// <summary>
    /// Removes the handler so UFE no longer calls Initialize on this destroyed component.
    /// </summary>
    private void OnDestroy()
    {
        ufe.OnRoundBegins -= Initialize;
    }

}
