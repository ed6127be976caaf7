/*
 * Runs timed host interventions during a UFE round. Awake hooks UFE's round, guts-freeze, opponent
 * and fixed-update events. Initialize runs at round start and caches both ControlsScripts and the
 * HazardScript of each configured hazard, and EndHostIntervention halts updates until the next
 * round. DoFixedUpdate advances hostInterventionTimer; for each enabled intervention whose time
 * has passed, it raises a warning and hands the effect to ufe.DelaySynchronizedAction, which runs
 * it warningTime later. One-shot interventions clear their flag or mark their entry when queued,
 * while the two guts interventions keep applying every tick once their delay ends.
 * WriteClassSerializedData hashes and copies the script's state into a snapshot for the game-state
 * system.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.GameState;
using Assets.Scripts.GameState.Serializers;
using UnityEngine;

/// <summary>
/// A script that manages host intervention.
/// </summary>
public class HostInterventionScript : MonoBehaviour, IPrivateSerliazedClass<SerializedDataHostInterventionScript>
{
    /// <summary>
    /// Inspector entry for a hazard object that is switched on once, warningTime after
    /// hostInterventionTimer reaches hazardSpawnTime.
    /// </summary>
    [System.Serializable]
    public class HazardToSpawnAfterTime
    {
        public GameObject hazard;
        public float hazardSpawnTime;
        bool spawned = false;
        /// <summary>
        /// Set when DoFixedUpdate queues the spawn, so the entry is queued only once. Being
        /// private, it is left out of Unity's inspector serialization, and Initialize does not
        /// clear it.
        /// </summary>
        bool activated = false;
        
        public bool GetActivated()
        {
            return activated;
        }

        public void SetActivated(bool value)
        {
            activated = value;
        }
    }

    /// <summary>
    /// Inspector entry that multiplies one hazard's speed once its time is reached. Initialize
    /// pairs it by index with hazardScriptsSpeedChange.
    /// </summary>
    [System.Serializable]
    public class HazardSpeedChange
    {
        public GameObject hazard;
        public float hazardSpeedChangeTime;
        /// <summary>
        /// Factor applied to movementSpeed, or to each element of specificSpeeds when the hazard
        /// uses them. For example, 1.5 on a speed of 4 gives 6, and two entries for the same hazard
        /// compound.
        /// </summary>
        public float hazardSpeedMultiplier;
        /// <summary>
        /// Marks the entry as queued so its multiplier is applied only once.
        /// </summary>
        bool changed = false;

        public bool GetChanged()
        {
            return changed;
        }

        public void SetChanged(bool value)
        {
            changed = value;
        }
    }

    /// <summary>
    /// Inspector entry that scales one hazard's timeToSpawnMax once its time is reached, paired by
    /// index with hazardScriptsSpawnTimeChange.
    /// </summary>
    [System.Serializable]
    public class HazardSpawnTimeChange
    {
        public GameObject hazard;
        public float hazardSpawnTimeChangeTime;
        /// <summary>
        /// Multiplies timeToSpawnMax; 0.5 applied to 8 gives 4.
        /// </summary>
        public float hazardSpawnTimeMultiplier;
        bool changed = false;

        public bool GetChanged()
        {
            return changed;
        }

        public void SetChanged(bool value)
        {
            changed = value;
        }
    }

    /// <summary>
    /// Inspector entry that replaces one hazard's movement points or movement range, paired by
    /// index with hazardScriptsMovementChange.
    /// </summary>
    [System.Serializable]
    public class HazardMovementChange
    {
        public GameObject hazard;
        public float hazardMovementChangeTime;

        /// <summary>
        /// ChangeMovement picks its branch from the hazard's own hazardInfo.movementByPoints, not
        /// from this field.
        /// </summary>
        public bool movementByPoints;
        /// <summary>
        /// Copied into a fresh hazardInfo.movementPoints array when the hazard moves by points.
        /// </summary>
        public Transform[] hazardMovementPoints;

        /// <summary>
        /// These four bounds overwrite the hazard's ranges as they stand, zeros included, when the
        /// hazard does not move by points.
        /// </summary>
        public float movementRangeXMin = 0;
        public float movementRangeXMax = 0;

        public float movementRangeYMin = 0;
        public float movementRangeYMax = 0;

        /// <summary>
        /// Set when queued so the movement change runs only once.
        /// </summary>
        bool changed = false;

        public bool GetChanged()
        {
            return changed;
        }

        public void SetChanged(bool value)
        {
            changed = value;
        }
    }

    /// <summary>
    /// Inspector entry for a hazard object that is switched off warningTime after hazardRemoveTime
    /// is reached.
    /// </summary>
    [System.Serializable]
    public class HazardRemoveAfterTime
    {
        public GameObject hazard;
        public float hazardRemoveTime;
        /// <summary>
        /// Set when queued so the removal runs only once.
        /// </summary>
        bool removed = false;

        public bool GetRemoved()
        {
            return removed;
        }

        public void SetRemoved(bool value)
        {
            removed = value;
        }
    }

	/// <summary>
	/// Set at round end by EndHostIntervention and cleared again by Initialize at the next round
	/// start.
	/// </summary>
	bool inactive = false;
	public delegate void InterventionHandler(bool value);
	/// <summary>
	/// Raised only through FireBlind, which passes its flag straight on.
	/// </summary>
	public event InterventionHandler OnBlind;

    public delegate void InterventionWarningHandler(HostInterventionType hostInterventionType);
    /// <summary>
    /// Raised when an intervention's time is reached, warningTime before its effect.
    /// </summary>
    public event InterventionWarningHandler OnWarning;

    /// <summary>
    /// Raised by the handlers when they apply an effect. The two guts interventions instead raise
    /// it together with their warning.
    /// </summary>
    public event InterventionWarningHandler OnActiveIntervention;

    private bool initialized = false;						// Set to true when the script has initialized.

    private ControlsScript p1ControlsScript;					//<-- Will get this from UFE
    private ControlsScript p2ControlsScript;					//<-- Will get this from UFE

    /// <summary>
    /// Advances only while the script is initialized, not inactive and not frozen, so guts-freeze
    /// time is not counted. Initialize does not reset it.
    /// </summary>
    float hostInterventionTimer = 0;						//<-- Gets time in seconds after the game has started.

    public bool gutsBoost = false;							//<-- Booleans to check if the interventions need to occur.
    public float gutsBoostStartTime = 0;
    /// <summary>
    /// Once the delay ends, each tick adds 10 × rate to both gauges. A rate of 0.5 adds 5 per fixed
    /// update, or 250 per second at a 0.02 s step.
    /// </summary>
    public float gutsBoostRate;
    
    public bool gutsFull = false;
    public float gutsFullStartTime = 0;
    /// <summary>
    /// Uses the same 10 × rate scaling as gutsBoostRate, applied through GutsFullBar on each tick
    /// after its delay.
    /// </summary>
    public float gutsFullRate;

    public bool hazardSpawn = false;
    /// <summary>
    /// Read only while hazardSpawn is true; each entry fires at most once.
    /// </summary>
    public HazardToSpawnAfterTime[] hazardsToSpawn;

    public bool hazardRemove = false;
    public HazardRemoveAfterTime[] hazardsToRemove;

    public bool hazardSpeedChange = false;
    public HazardSpeedChange[] hazardsToSpeedChange;
    /// <summary>
    /// Filled by Initialize with the HazardScript of each hazardsToSpeedChange entry at the same
    /// index. The handlers index both arrays with loopValuei.
    /// </summary>
    public HazardScript[] hazardScriptsSpeedChange;
    
    public bool hazardSpawnTimeChange = false;
    public HazardSpawnTimeChange[] hazardsToSpawnTimeChange;
    /// <summary>
    /// Parallel cache for hazardsToSpawnTimeChange, filled by Initialize.
    /// </summary>
    public HazardScript[] hazardScriptsSpawnTimeChange;

    public bool hazardMovementChange = false;
    public HazardMovementChange[] hazardsToMovementChange;
    /// <summary>
    /// Parallel cache for hazardsToMovementChange, filled by Initialize.
    /// </summary>
    public HazardScript[] hazardScriptsMovementChange;

    public bool lightsOff = false;
    public GameObject lights;
    public float lightsOffStartTime = 0;
    public float lightsOffIntervalTime = 0;
    private float lightsOffTimer = 0;

    public bool oneHitDismember = false;
    public float oneHitDismemberStartTime = 0;

	public bool deliberateDismember = false;
	/// <summary>
	/// Trigger times in seconds on hostInterventionTimer. Each time is removed from the list once
	/// its dismember runs, and only one can be pending at a time.
	/// </summary>
	public List<float> deliberateDismemberTimes = new List<float>();

    public bool deactivateBlock = false;
    public float deactivateBlockTime;

    public bool deactivateJump = false;
    public float deactivateJumpTime;

    public bool deactivateHeal = false;
    public float deactivateHealTime;

    public bool doubleDismember = false;
    public float doubleDismemberStartTime = 0;

    /// <summary>
    /// Delay handed to every ufe.DelaySynchronizedAction call here, so each effect lands this long
    /// after its warning.
    /// </summary>
    private float warningTime = 9;

    /// <summary>
    /// Holds the index of the entry being handled. Each delayed handler sets it to its own entry
    /// when it runs, before reading it.
    /// </summary>
    private int loopValuei;                                 // Loop variable for i-iteration.
    private int loopValuej;                                 // Loop variable for j-iteration.

    /// <summary>
    /// Stays false through the warning delay. The delayed action sets it, and from then on each
    /// tick calls BoostGUTS.
    /// </summary>
    private bool boostGutsActivated = false;
    /// <summary>
    /// Plays the same two-phase role for GutsFullBar.
    /// </summary>
    private bool fullGutsBarActivated = false;
    /// <summary>
    /// Blocks new dismember warnings while one is pending. DeliberateDismember clears it after
    /// removing its time.
    /// </summary>
    private bool deliberateDismemberActivated = false;

    /// <summary>
    /// Found in Awake; every effect and every event subscription goes through it.
    /// </summary>
    UFE ufe;

    /// <summary>
    /// Writes the state of this script into the serialized game state.
    /// </summary>
    public void WriteClassSerializedData(ref SerializedDataHostInterventionScript data, GameStateCollector collector)
    {
        // Event delegates are copied as references and are not hashed.
        data.OnBlind = OnBlind;
        data.OnWarning = OnWarning;
        data.OnActiveIntervention = OnActiveIntervention;

        // Each value passes through collector.HashAndCollect under its own key, and the snapshot
        // keeps the value that call returns.
        data.inactive = collector.HashAndCollect("inactive", inactive);
        data.initialized = collector.HashAndCollect("initialized", initialized);
        data.hostInterventionTimer = collector.HashAndCollect("hostInterventionTimer", hostInterventionTimer);
        data.gutsBoost = collector.HashAndCollect("gutsBoost", gutsBoost);
        data.gutsBoostStartTime = collector.HashAndCollect("gutsBoostStartTime", gutsBoostStartTime);
        data.gutsBoostRate = collector.HashAndCollect("gutsBoostRate", gutsBoostRate);
        data.gutsFull = collector.HashAndCollect("gutsFull", gutsFull);
        data.gutsFullStartTime = collector.HashAndCollect("gutsFullStartTime", gutsFullStartTime);
        data.gutsFullRate = collector.HashAndCollect("gutsFullRate", gutsFullRate);
        data.hazardSpawn = collector.HashAndCollect("hazardSpawn", hazardSpawn);
        data.hazardRemove = collector.HashAndCollect("hazardRemove", hazardRemove);
        data.hazardSpeedChange = collector.HashAndCollect("hazardSpeedChange", hazardSpeedChange);
        data.hazardSpawnTimeChange = collector.HashAndCollect("hazardSpawnTimeChange", hazardSpawnTimeChange);
        data.hazardMovementChange = collector.HashAndCollect("hazardMovementChange", hazardMovementChange);
        data.lightsOff = collector.HashAndCollect("lightsOff", lightsOff);
        data.lightsOffStartTime = collector.HashAndCollect("lightsOffStartTime", lightsOffStartTime);
        data.lightsOffIntervalTime = collector.HashAndCollect("lightsOffIntervalTime", lightsOffIntervalTime);
        data.lightsOffTimer = collector.HashAndCollect("lightsOffTimer", lightsOffTimer);
        data.oneHitDismember = collector.HashAndCollect("oneHitDismember", oneHitDismember);
        data.oneHitDismemberStartTime = collector.HashAndCollect("oneHitDismemberStartTime", oneHitDismemberStartTime);
        data.deliberateDismember = collector.HashAndCollect("deliberateDismember", deliberateDismember);
        data.deactivateBlock = collector.HashAndCollect("deactivateBlock", deactivateBlock);
        data.deactivateBlockTime = collector.HashAndCollect("deactivateBlockTime", deactivateBlockTime);
        data.deactivateJump = collector.HashAndCollect("deactivateJump", deactivateJump);
        data.deactivateJumpTime = collector.HashAndCollect("deactivateJumpTime", deactivateJumpTime);
        data.deactivateHeal = collector.HashAndCollect("deactivateHeal", deactivateHeal);
        data.deactivateHealTime = collector.HashAndCollect("deactivateHealTime", deactivateHealTime);
        data.doubleDismember = collector.HashAndCollect("doubleDismember", doubleDismember);
        data.doubleDismemberStartTime = collector.HashAndCollect("doubleDismemberStartTime", doubleDismemberStartTime);
        data.warningTime = collector.HashAndCollect("warningTime", warningTime);
        data.loopValuei = collector.HashAndCollect("loopValuei", loopValuei);
        data.loopValuej = collector.HashAndCollect("loopValuej", loopValuej);
        data.boostGutsActivated = collector.HashAndCollect("boostGutsActivated", boostGutsActivated);
        data.fullGutsBarActivated = collector.HashAndCollect("fullGutsBarActivated", fullGutsBarActivated);
        data.deliberateDismemberActivated = collector.HashAndCollect("deliberateDismemberActivated", deliberateDismemberActivated);
        // Also records the freeze flag and inherited MonoBehaviour state such as enabled and
        // isActiveAndEnabled.
        data.frozen = collector.HashAndCollect("frozen", frozen);
        data.useGUILayout = collector.HashAndCollect("useGUILayout", useGUILayout);
        data.enabled = collector.HashAndCollect("enabled", enabled);
        data.isActiveAndEnabled = collector.HashAndCollect("isActiveAndEnabled", isActiveAndEnabled);
        // The object name is copied without hashing.
        data.name = name;

        // Goes through the array helper, so times already removed after firing are absent from the
        // snapshot.
        collector.HashAndCollectArray<float>("deliberateDismemberTimes", ref data.deliberateDismemberTimes, deliberateDismemberTimes);

        // Object references go through ClassSerializer.Serialize; ufe itself is not written.
        data.p1ControlsScript = ClassSerializer.Serialize<ControlsScript>("p1ControlsScript", p1ControlsScript, collector);
        data.p2ControlsScript = ClassSerializer.Serialize<ControlsScript>("p2ControlsScript", p2ControlsScript, collector);
        data.lights = ClassSerializer.Serialize<GameObject>("lights", lights, collector);
        data.transform = ClassSerializer.Serialize<Transform>("transform", transform, collector);
        data.gameObject = ClassSerializer.Serialize<GameObject>("gameObject", gameObject, collector);

        ClassSerializer.SerializeArray<HazardToSpawnAfterTime>("hazardsToSpawn", ref data.hazardsToSpawn, hazardsToSpawn, collector);
        ClassSerializer.SerializeArray<HazardRemoveAfterTime>("hazardsToRemove", ref data.hazardsToRemove, hazardsToRemove, collector);
        ClassSerializer.SerializeArray<HazardSpeedChange>("hazardsToSpeedChange", ref data.hazardsToSpeedChange, hazardsToSpeedChange, collector);
        ClassSerializer.SerializeArray<HazardScript>("hazardScriptsSpeedChange", ref data.hazardScriptsSpeedChange, hazardScriptsSpeedChange, collector);
        ClassSerializer.SerializeArray<HazardSpawnTimeChange>("hazardsToSpawnTimeChange", ref data.hazardsToSpawnTimeChange, hazardsToSpawnTimeChange, collector);
        ClassSerializer.SerializeArray<HazardScript>("hazardScriptsSpawnTimeChange", ref data.hazardScriptsSpawnTimeChange, hazardScriptsSpawnTimeChange, collector);
        ClassSerializer.SerializeArray<HazardMovementChange>("hazardsToMovementChange", ref data.hazardsToMovementChange, hazardsToMovementChange, collector);
        ClassSerializer.SerializeArray<HazardScript>("hazardScriptsMovementChange", ref data.hazardScriptsMovementChange, hazardScriptsMovementChange, collector);
    }

    void Awake()
    {
        // Requires a UFE in the scene: FindObjectOfType returns null otherwise, and the first
        // subscription below throws.
        ufe = FindObjectOfType<UFE>();

        // These hooks drive the whole lifecycle: round start calls Initialize, round end calls
        // EndHostIntervention, guts freeze calls Freeze and Unfreeze, and each fixed step calls
        // DoFixedUpdate.
        ufe.OnRoundBegins += this.Initialize;
        ufe.OnRoundEnds += this.EndHostIntervention;
        ufe.OnGutsFreezeStart += this.Freeze;
        ufe.OnGutsFreezeEnd += this.Unfreeze;
        ufe.OnOpponentAdded += this.OpponentAdded;
        ufe.OnFixedUpdate += this.DoFixedUpdate;

        FrameLog.Log("HostInterventionScript.Awake " + this);
    }

    void OnDestroy()
    {
        // Removes the same six handlers so UFE stops calling into a destroyed script.
        ufe.OnRoundBegins -= this.Initialize;
        ufe.OnRoundEnds -= this.EndHostIntervention;
        ufe.OnGutsFreezeStart -= this.Freeze;
        ufe.OnGutsFreezeEnd -= this.Unfreeze;
        ufe.OnOpponentAdded -= this.OpponentAdded;
        ufe.OnFixedUpdate -= this.DoFixedUpdate;
    }

    /// <summary>
    /// Set by Freeze and cleared by Unfreeze during a guts freeze; both ignore their time argument.
    /// </summary>
    bool frozen = false;
    void Freeze(float time)
    {
        frozen = true;
    }

    void Unfreeze(float time)
    {
        frozen = false;
    }

    /// <summary>
    /// Initialize this instance. Called only once each round.
    /// </summary>
    public void Initialize(int newInt)
    {
        // Fetched again every round; OpponentAdded may later replace player 2.
        p1ControlsScript = ufe.GetPlayer1ControlsScript();
		p2ControlsScript = ufe.GetPlayer2ControlsScript();

        // Caches are rebuilt only for enabled change types. Each entry's hazard needs a
        // HazardScript: otherwise GetComponent gives null, that entry's delayed change throws
        // inside its empty catch, and the change is skipped.
        if (hazardSpeedChange)
        {
            hazardScriptsSpeedChange = new HazardScript[hazardsToSpeedChange.Length];
            for (int i = 0; i < hazardsToSpeedChange.Length; i++)
            {
                hazardScriptsSpeedChange[i] = hazardsToSpeedChange[i].hazard.GetComponent<HazardScript>();
            }
        }

        if (hazardSpawnTimeChange)
        {
            hazardScriptsSpawnTimeChange = new HazardScript[hazardsToSpawnTimeChange.Length];
            for (int i = 0; i < hazardsToSpawnTimeChange.Length; i++)
            {
                hazardScriptsSpawnTimeChange[i] = hazardsToSpawnTimeChange[i].hazard.GetComponent<HazardScript>();
            }

        }

        if (hazardMovementChange)
        {
            hazardScriptsMovementChange = new HazardScript[hazardsToMovementChange.Length];
            for (int i = 0; i < hazardsToMovementChange.Length; i++)
            {
                hazardScriptsMovementChange[i] = hazardsToMovementChange[i].hazard.GetComponent<HazardScript>();
            }
        }

		// From here on DoFixedUpdate runs its checks.
		initialized = true;
		// Reopens updates after EndHostIntervention closed them.
		inactive = false;
	}

    void OpponentAdded(ControlsScript _controlsScript)
    {
        // Replaces the player 2 script cached by Initialize.
        p2ControlsScript = _controlsScript;
    }
    /// <summary>
    /// Called on each fixed update raised by UFE.
    /// </summary>
    void DoFixedUpdate()
    {
        // Returning here also stops hostInterventionTimer, so start times count only active,
        // unfrozen play.
        if (inactive || frozen)
        {
            return;
        }
        FrameLog.Log("HostInterventionScript.DoFixedUpdate " + this);

        // If the script has initialized, continue.
        if (initialized)
        {
            // Times the game and allows for host intervention to occur at a range of times.
            hostInterventionTimer += Time.fixedDeltaTime;

            // Guts is boosted for both players.
            if (gutsBoost && hostInterventionTimer >= gutsBoostStartTime)
            {
                // Works in two phases. On the first tick past the start time, it warns and
                // announces, then clears gutsBoost so this block is skipped during the delay. The
                // delayed action sets boostGutsActivated and restores gutsBoost, and from then on
                // every active tick runs BoostGUTS. With a start of 30 and warningTime 9, boosting
                // begins near 39 s.
                if (!boostGutsActivated)
                {
                    FireWarning(HostInterventionType.BoostGuts);
                    FireActiveIntervention(HostInterventionType.BoostGuts);
                    gutsBoost = false;
                    ufe.DelaySynchronizedAction(() =>
                    {
                        try
                        {
                            boostGutsActivated = true;
                            gutsBoost = true;
                        }
                        catch { }
                    }, warningTime);
                }
                else
                {
                    BoostGUTS(HostInterventionType.BoostGuts);
                }
            }

            // Spawns the hazards at given times.
            if (hazardSpawn)
            {
                // Several entries can pass their time on the same tick; each gets its own warning
                // and its own delayed action.
                for (int i = 0; i < hazardsToSpawn.Length; i++)
                {
                    // If the stage time is greater than or equal to the HazardSpawnTime, spawn the hazard.
                    if (hostInterventionTimer >= hazardsToSpawn[i].hazardSpawnTime && !hazardsToSpawn[i].GetActivated())
                    {
                        FireWarning(HostInterventionType.SpawnHazards);
                        hazardsToSpawn[i].SetActivated(true);
                        // Copying i gives each closure its own index. A lambda that captured the
                        // for variable i would see whatever value i has when it runs.
                        int spawnIndex = i;
                        loopValuei = i;
                        ufe.DelaySynchronizedAction(() => 
                        {
                            try
                            {
                                // Handlers read loopValuei, so it is set just before the call;
                                // other queued handlers may have changed it since this one was
                                // queued.
                                loopValuei = spawnIndex;
                                SpawnHazards(HostInterventionType.SpawnHazards);
                            }
                            catch { }
                        }, warningTime);  
                    }
                }
            }

            // Removes the hazards at given times.
            if (hazardRemove)
            {
                // Same one-shot pattern as spawning, keyed by hazardRemoveTime and the removed
                // flag.
                for (int i = 0; i < hazardsToRemove.Length; i++)
                {
                    // If the stage time is greater than or equal to the HazardRemoveTime, remove the hazard.
                    if (hostInterventionTimer >= hazardsToRemove[i].hazardRemoveTime && !hazardsToRemove[i].GetRemoved())
                    {
                        FireWarning(HostInterventionType.RemoveHazards);
                        hazardsToRemove[i].SetRemoved(true);
                        int removeIndex = i;
                        loopValuei = i;
                        ufe.DelaySynchronizedAction(() =>
                        {
                            try
                            {
                                loopValuei = removeIndex;
                                RemoveHazards(HostInterventionType.RemoveHazards);
                            }
                            catch { }
                        }, warningTime);
                    }
                }
            }

            // Changes the speed of the hazards given at given times.
            if (hazardSpeedChange)
            {
                // Same pattern. The handler indexes hazardScriptsSpeedChange, which Initialize
                // filled only if hazardSpeedChange was on at round start.
                for (int i = 0; i < hazardsToSpeedChange.Length; i++)
                {
                    // If the stage time is greater than or equal to the HazardSpeedChangeTime, change the hazard's speed.
                    if (hostInterventionTimer >= hazardsToSpeedChange[i].hazardSpeedChangeTime && !hazardsToSpeedChange[i].GetChanged())
                    {
                        FireWarning(HostInterventionType.RemoveHazards);
                        hazardsToSpeedChange[i].SetChanged(true);
                        int speedIndex = i;
                        loopValuei = i;
                        ufe.DelaySynchronizedAction(() =>
                        {
                            try
                            {
                                loopValuei = speedIndex;
                                ChangeHazardSpeeds(HostInterventionType.RemoveHazards);
                            }
                            catch { }
                        }, warningTime);
                    }
                }
            }

            // Changes the hazard spawn time at given times.
            if (hazardSpawnTimeChange)
            {
                // Same pattern for spawn-time changes, indexing hazardScriptsSpawnTimeChange.
                for (int i = 0; i < hazardsToSpawnTimeChange.Length; i++)
                {
                    // If the stage time is greater than or equal to the HazardSpawnTimeChangeTime, change the hazard's spawn time.
                    if (hostInterventionTimer >= hazardsToSpawnTimeChange[i].hazardSpawnTimeChangeTime && !hazardsToSpawnTimeChange[i].GetChanged())
                    {
                        FireWarning(HostInterventionType.ChangeHazardSpawnTime);
                        hazardsToSpawnTimeChange[i].SetChanged(true);
                        int spawnTimeIndex = i;
                        loopValuei = i;
                        ufe.DelaySynchronizedAction(() =>
                        {
                            try
                            {
                                loopValuei = spawnTimeIndex;
                                ChangeSpawnTime(HostInterventionType.ChangeHazardSpawnTime);
                            }
                            catch { }
                        }, warningTime);
                    }
                }
            }

            if (hazardMovementChange)
            {
                // Same pattern for movement changes, indexing hazardScriptsMovementChange.
                for (int i = 0; i < hazardsToMovementChange.Length; i++)
                {
                    // If the stage time is greater than or equal to the HazardMovementChange, change the hazard's movement.
                    if (hostInterventionTimer >= hazardsToMovementChange[i].hazardMovementChangeTime && !hazardsToMovementChange[i].GetChanged())
                    {
                        FireWarning(HostInterventionType.ChangeHazardMovement);
                        hazardsToMovementChange[i].SetChanged(true);
                        int movementIndex = i;
                        loopValuei = i;
                        ufe.DelaySynchronizedAction(() =>
                        {
                            try
                            {
                                loopValuei = movementIndex;
                                ChangeMovement(HostInterventionType.ChangeHazardMovement);
                            }
                            catch { }
                        }, warningTime);
                    }
                }
            }

            if (lightsOff && hostInterventionTimer >= lightsOffStartTime)
            {
            }

            // Gives a full bar of guts to both characters.
            if (gutsFull && hostInterventionTimer >= gutsFullStartTime)
            {
                // Same two-phase scheme as the guts boost, ending in a call to GutsFullBar on
                // every tick.
                if (!fullGutsBarActivated)
                {
                    FireWarning(HostInterventionType.GutsFullBar);
                    FireActiveIntervention(HostInterventionType.GutsFullBar);
                    gutsFull = false;
                    ufe.DelaySynchronizedAction(() =>
                    {
                        try
                        {
                            fullGutsBarActivated = true;
                            gutsFull = true;
                        }
                        catch { }
                    }, warningTime);
                }
                else
                {
                    GutsFullBar(HostInterventionType.GutsFullBar);
                }
                
            }
            // Activates one-hit dismember.
            if (oneHitDismember && hostInterventionTimer >= oneHitDismemberStartTime)
            {
                // Clearing the flag means this is queued only once; OneHitDismember then sets
                // UFE's flag.
                FireWarning(HostInterventionType.OneHitDismember);
                oneHitDismember = false;
                ufe.DelaySynchronizedAction(() =>
                {
                    try
                    {
                        OneHitDismember(HostInterventionType.OneHitDismember);
                    }
                    catch { }
                }, warningTime);
            }

            // Kills a random character at a specified point in time.
			if (deliberateDismember)
			{
				// The activated flag lets only the first due time through per tick and blocks the
				// rest until DeliberateDismember runs. With times [20, 25] and warningTime 9: the
				// warning comes at 20, the dismember near 29, and 20 is removed. Then 25 sits at
				// index 0, is already due, warns on the next tick and hits near 38.
				for (int i = 0; i < deliberateDismemberTimes.Count; i++)
				{
					if (hostInterventionTimer >= deliberateDismemberTimes[i] && !deliberateDismemberActivated)
					{
						FireWarning(HostInterventionType.DeliberateDismember);
                        deliberateDismemberActivated = true;
                        // With only one dismember pending, the list stays unchanged until the
                        // handler's RemoveAt, so this captured index still points at its own time.
                        int dismemberIndex = i;
                        loopValuei = i;
                        ufe.DelaySynchronizedAction(() =>
                        {
                            try
                            {
                                loopValuei = dismemberIndex;
                                DeliberateDismember(HostInterventionType.DeliberateDismember);
                            }
                            catch { }
                        }, warningTime);
                    }
				}
			}

            if (deactivateBlock && hostInterventionTimer >= deactivateBlockTime)
            {
                // One-shot: clearing the flag queues DeactivateBlock only once.
                FireWarning(HostInterventionType.DeactivateBlock);
                deactivateBlock = false;
                ufe.DelaySynchronizedAction(() =>
                {
                    try
                    {
                        DeactivateBlock(HostInterventionType.DeactivateBlock);
                    }
                    catch { }
                }, warningTime);
            }

            if (deactivateJump && hostInterventionTimer >= deactivateJumpTime)
            {
                // One-shot in the same way, for DeactivateJump.
                FireWarning(HostInterventionType.DeactivateJump);
                deactivateJump = false;
                ufe.DelaySynchronizedAction(() =>
                {
                    try
                    {
                        DeactivateJump(HostInterventionType.DeactivateJump);
                    }
                    catch { }
                }, warningTime);
            }

            if (deactivateHeal && hostInterventionTimer >= deactivateHealTime)
            {
                // One-shot in the same way, for DeactivateHeal.
                FireWarning(HostInterventionType.DeactivateHeal);
                deactivateHeal = false;
                ufe.DelaySynchronizedAction(() =>
                {
                    try
                    {
                        DeactivateHeal(HostInterventionType.DeactivateHeal);
                    }
                    catch { }
                }, warningTime);
            }

            if (doubleDismember && hostInterventionTimer >= doubleDismemberStartTime)
            {
                // One-shot in the same way, for DoubleDismember.
                FireWarning(HostInterventionType.DoubleDismember);
                doubleDismember = false;
                ufe.DelaySynchronizedAction(() =>
                {
                    try
                    {
                        DoubleDismember(HostInterventionType.DoubleDismember);
                    }
                    catch { }
                }, warningTime);
            }
        }
    }

    /// <summary>
    /// Host intervention that boosts both characters' guts regularly.
    /// </summary>
    private void BoostGUTS(HostInterventionType hostInterventionType)
    {
        // Runs every tick once enabled, sending 10 × gutsBoostRate to each player's gauge through
        // AddGauge.
        p1ControlsScript.AddGauge(10 * gutsBoostRate);
		p2ControlsScript.AddGauge(10 * gutsBoostRate);

    }

    /// <summary>
    /// Host intervention that spawns hazards at a certain time.
    /// </summary>
    private void SpawnHazards(HostInterventionType hostInterventionType)
    {
        // loopValuei must already hold this entry's index; the delayed closure sets it just before
        // the call.
        hazardsToSpawn[loopValuei].hazard.SetActive(true);
        FireActiveIntervention(hostInterventionType);
    }

    /// <summary>
    /// Host intervention that removes hazards at a certain time.
    /// </summary>
    private void RemoveHazards(HostInterventionType hostInterventionType)
    {
        // Switches the object off rather than destroying it.
        hazardsToRemove[loopValuei].hazard.SetActive(false);
        FireActiveIntervention(hostInterventionType);
    }

    /// <summary>
    /// Host intervention that changes hazard's speeds at a certain time.
    /// </summary>
    private void ChangeHazardSpeeds(HostInterventionType hostInterventionType)
    {
        // Hazards with specific speeds get every element scaled; the others get their single
        // movementSpeed scaled.
        if (!hazardScriptsSpeedChange[loopValuei].hazardInfo.usesSpecificSpeeds)
        {
            hazardScriptsSpeedChange[loopValuei].hazardInfo.movementSpeed *= hazardsToSpeedChange[loopValuei].hazardSpeedMultiplier;
        }
        else
        {
            for (int i = 0; i < hazardScriptsSpeedChange[loopValuei].hazardInfo.specificSpeeds.Length; i++)
            {
                hazardScriptsSpeedChange[loopValuei].hazardInfo.specificSpeeds[i] *= hazardsToSpeedChange[loopValuei].hazardSpeedMultiplier;
            }
        }
        FireActiveIntervention(hostInterventionType);
    }

    /// <summary>
    /// Host intervention that changes hazard's spawn times at a certain time.
    /// </summary>
    private void ChangeSpawnTime(HostInterventionType hostInterventionType)
    {
        // Only the maximum is scaled; 0.5 applied to 8 gives 4.
        hazardScriptsSpawnTimeChange[loopValuei].hazardInfo.timeToSpawnMax *= hazardsToSpawnTimeChange[loopValuei].hazardSpawnTimeMultiplier;
        FireActiveIntervention(hostInterventionType);
    }

    /// <summary>
    /// Host intervention that changes hazard's movement at a certain time.
    /// </summary>
    private void ChangeMovement(HostInterventionType hostInterventionType)
    {
        // The event is raised before the new points or range are written.
        FireActiveIntervention(hostInterventionType);

        if (hazardScriptsMovementChange[loopValuei].hazardInfo.movementByPoints)
        {
            // A new array is built and filled reference by reference, so hazardInfo does not share
            // the entry's array.
            hazardScriptsMovementChange[loopValuei].hazardInfo.movementPoints = new Transform[hazardsToMovementChange[loopValuei].hazardMovementPoints.Length];
            for (int i = 0; i < hazardsToMovementChange[loopValuei].hazardMovementPoints.Length; i++)
            {
                hazardScriptsMovementChange[loopValuei].hazardInfo.movementPoints[i] = hazardsToMovementChange[loopValuei].hazardMovementPoints[i];
            }

            // Called only after the new points are in place.
            hazardScriptsMovementChange[loopValuei].ResetMovementPoints();
        }
        else
        {
            // The range bounds are overwritten exactly as the entry gives them.
            hazardScriptsMovementChange[loopValuei].hazardInfo.movementRangeXMin = hazardsToMovementChange[loopValuei].movementRangeXMin;
            hazardScriptsMovementChange[loopValuei].hazardInfo.movementRangeYMin = hazardsToMovementChange[loopValuei].movementRangeYMin;
            hazardScriptsMovementChange[loopValuei].hazardInfo.movementRangeXMax = hazardsToMovementChange[loopValuei].movementRangeXMax;
            hazardScriptsMovementChange[loopValuei].hazardInfo.movementRangeYMax = hazardsToMovementChange[loopValuei].movementRangeYMax;
        }
    }

    /// <summary>
    /// Host intervention that gives both characters a full guts bar regularly.
    /// </summary>
    private void GutsFullBar(HostInterventionType hostInterventionType)
    {
        // Same per-tick form as BoostGUTS, using gutsFullRate.
        p1ControlsScript.AddGauge(10 * gutsFullRate);
		p2ControlsScript.AddGauge(10 * gutsFullRate);

    }

    /// <summary>
    /// Host intervention that turns on one-hit dismember.
    /// </summary>
    private void OneHitDismember(HostInterventionType hostInterventionType)
    {
        // The guard means the event fires only when this call is the one that turns the flag on.
        if (!ufe.oneHitDismember)
        {
            ufe.oneHitDismember = true;
            FireActiveIntervention(hostInterventionType);
        }
    }

    /// <summary>
    /// Host intervention that kills a random character at a given time.
    /// </summary>
    private void DeliberateDismember(HostInterventionType hostInterventionType)
    {
        // The switch damages player 1 or 2, and any other value damages no one. FireDismember is
        // raised with the chosen number either way.
        int character = (int)ufe.Random.Range(1, 3);

		switch (character)
        {
            case 1:
                p1ControlsScript.DamageMe(240, true);
            break;

            case 2:
                p2ControlsScript.DamageMe(240, true);
            break;
        }
		ufe.FireDismember(character, DismemberType.Intervention, HazardIDS.None);
        FireActiveIntervention(hostInterventionType);
        // Drops the time that just fired, using the index captured when it was queued.
        deliberateDismemberTimes.RemoveAt(loopValuei);
        // Lets the next due time be warned on a later tick.
        deliberateDismemberActivated = false;
	}

    /// <summary>
    /// Host intervention that deactivates block.
    /// </summary>
    private void DeactivateBlock(HostInterventionType hostInterventionType)
    {
        // As with one-hit dismember, the event fires only if this call sets UFE's flag.
        if (!ufe.deactivateBlock)
        {
            ufe.deactivateBlock = true;
            FireActiveIntervention(hostInterventionType);
        }
    }

    /// <summary>
    /// Host intervention that deactivates jump.
    /// </summary>
    private void DeactivateJump(HostInterventionType hostInterventionType)
    {
        // The event fires only if this call sets UFE's deactivateJump.
        if (!ufe.deactivateJump)
        {
            ufe.deactivateJump = true;
            FireActiveIntervention(hostInterventionType);
        }
    }

    /// <summary>
    /// Host intervention that deactivates heal.
    /// </summary>
    private void DeactivateHeal(HostInterventionType hostInterventionType)
    {
        // The event fires only if this call sets UFE's deactivateHeal.
        if (!ufe.deactivateHeal)
        {
            ufe.deactivateHeal = true;
            FireActiveIntervention(hostInterventionType);
        }
    }

    /// <summary>
    /// Host intervention that turns on double dismember.
    /// </summary>
    private void DoubleDismember(HostInterventionType hostInterventionType)
    {
        // The event fires only if this call sets UFE's doubleDismember.
        if (!ufe.doubleDismember)
        {
            ufe.doubleDismember = true;
            FireActiveIntervention(hostInterventionType);
        }
    }

    /// <summary>
    /// Raises the blind event.
    /// </summary>
    public void FireBlind(bool value)
    {
        // Does nothing when there are no subscribers.
        if (OnBlind != null)
        {
            OnBlind(value);
        }
    }

    /// <summary>
    /// Fires a warning at each character.
    /// </summary>
    public void FireWarning(HostInterventionType hostInterventionType)
    {
        // The cheers for players 1 and 2 are sent only when OnWarning has subscribers.
        if (OnWarning != null)
        {
            OnWarning(hostInterventionType);

            ufe.FireCheer(CheerType.Good, 1);
            ufe.FireCheer(CheerType.Good, 2);
        }
    }

    /// <summary>
    /// Signifies that the HI is active.
    /// </summary>
    public void FireActiveIntervention(HostInterventionType hostInterventionType)
    {
        // Does nothing when there are no subscribers.
        if (OnActiveIntervention != null)
        {
            OnActiveIntervention(hostInterventionType);
        }
    }

    #region UFE methods

    /// <summary>
    /// Winner and loser are not used. Initialize sets inactive back to false when the next round begins.
    /// </summary>
    void EndHostIntervention(GutsCharacterInfo winner, GutsCharacterInfo loser)
	{
		// The timer, the flags and spent entries stay as they are; only further DoFixedUpdate work
		// is stopped.
		inactive = true;
	}

	#endregion
}
