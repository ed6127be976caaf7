/*
 * Holds HostInterventionScript state as plain fields, with no behavior. Most interventions appear
 * as a bool flag beside float start, interval or duration values. For example, lightsOff sits with
 * lightsOffStartTime, lightsOffIntervalTime and lightsOffTimer, and the struct does not keep these
 * consistent. Parallel arrays such as hazardsToSpeedChange and hazardScriptsSpeedChange are
 * separate references, so nothing here ensures they have equal lengths.
 */
namespace Assets.Scripts.GameState.Serializers
{
    public struct SerializedDataHostInterventionScript
    {
        public HostInterventionScript.HazardToSpawnAfterTime[] hazardsToSpawn;
        public HostInterventionScript.HazardRemoveAfterTime[] hazardsToRemove;
        public HostInterventionScript.HazardSpeedChange[] hazardsToSpeedChange;
        public HazardScript[] hazardScriptsSpeedChange;
        public HostInterventionScript.HazardSpawnTimeChange[] hazardsToSpawnTimeChange;
        public HazardScript[] hazardScriptsSpawnTimeChange;
        public HostInterventionScript.HazardMovementChange[] hazardsToMovementChange;
        public HazardScript[] hazardScriptsMovementChange;
        public ControlsScript p1ControlsScript;
        public ControlsScript p2ControlsScript;
        public UnityEngine.GameObject lights;
        public UnityEngine.Transform transform;
        public UnityEngine.GameObject gameObject;
        public HostInterventionScript __serializedObjectTarget;
        /// <summary>
        /// OnBlind uses InterventionHandler, while OnWarning and OnActiveIntervention share
        /// InterventionWarningHandler. All three are held as plain fields.
        /// </summary>
        public HostInterventionScript.InterventionHandler OnBlind;
        public HostInterventionScript.InterventionWarningHandler OnWarning;
        public HostInterventionScript.InterventionWarningHandler OnActiveIntervention;
        public bool inactive;
        public bool initialized;
        public float hostInterventionTimer;
        public bool gutsBoost;
        public float gutsBoostStartTime;
        public float gutsBoostRate;
        public bool gutsFull;
        public float gutsFullStartTime;
        public float gutsFullRate;
        public bool hazardSpawn;
        public bool hazardRemove;
        public bool hazardSpeedChange;
        public bool hazardSpawnTimeChange;
        public bool hazardMovementChange;
        public bool lightsOff;
        public float lightsOffStartTime;
        public float lightsOffIntervalTime;
        public float lightsOffTimer;
        public bool oneHitDismember;
        public float oneHitDismemberStartTime;
        public bool deliberateDismember;
        /// <summary>
        /// This is a float array, so copying the struct shares the same times, and a default struct
        /// leaves it null.
        /// </summary>
        public float[] deliberateDismemberTimes;
        public bool deactivateBlock;
        public float deactivateBlockTime;
        public bool deactivateJump;
        public float deactivateJumpTime;
        public bool deactivateHeal;
        public float deactivateHealTime;
        public bool doubleDismember;
        public float doubleDismemberStartTime;
        public float warningTime;
        public int loopValuei;
        public int loopValuej;
        /// <summary>
        /// boostGutsActivated, fullGutsBarActivated and deliberateDismemberActivated are stored
        /// separately from gutsBoost, gutsFull and deliberateDismember above, so setting one does
        /// not set the other.
        /// </summary>
        public bool boostGutsActivated;
        public bool fullGutsBarActivated;
        public bool deliberateDismemberActivated;
        public bool frozen;
        public bool useGUILayout;
        public bool enabled;
        public bool isActiveAndEnabled;
        public string name;
    }
}
