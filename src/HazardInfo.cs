/*
 * Serializable data describing stage hazards. Each Hazard holds its hurt box, meshes and
 * animators, plus settings for damage and dismembering, sticking a player in place, movement,
 * respawning, usable objects, music-beat timing, audio, cinematics and on-screen indicators.
 * HazardInfo exposes the hazards as an array on a component. HazardRhythmBlock pairs a music state
 * with a starting beat and a beat interval.
 */
using UnityEngine;

[System.Serializable]
public class HazardRhythmBlock
{
    public MusicStates blockNumber;
    public int initialBeat;
    public int beatsInterval;
}

[System.Serializable]
public class Hazard : System.ICloneable
{
    public HazardType hazardType;
    public bool isSpawn;
    public HurtBox hurtBox;
    public GameObject[] hazardMeshes;
    public Animator[] hazardAnimators;
    public Animator[] indicatorAnimators;

    //hazard
    public float invulnerabilityCooldownMax;
    public float timeStuckInHazard;
    public Vector2 hazardUnstuckForce;
    public MoveInfo onHitMove;
    public bool hazardKills;
    public bool dismember;
    public bool dismemberRandom;
    public int numberOfMembersPerHit;
    public Members[] memberToDismember;
    public Material bloodyMat;
    /// <summary>
    /// Defaults to 0.5; every other field here starts at its type's default.
    /// </summary>
    public float bloodStep = 0.5f;
    public int gutsDrain;
    public bool ignoreHazardIfNoMembers;
    public bool fixedStuckPosition;
    public Vector3 stuckPosition;
    public float stuckLerpTime;

    public bool hasLimitedTime;
    public float durationTimeMax;

    public GameObject bloodParticles;


    public float bloodParticlesTimeMax;

    public bool bloodRotation;
    public bool changeLaserColor;
    public Renderer laserRenderer;


    public bool fixedLaunchDirection;
    public float stopAtPointCooldownMax;


    public bool movementByPoints;
    public Transform[] movementPoints;
    public bool isComeAndGo;
    public bool randomMovement;
    public float movementSpeed;
    public bool randomSpeed;
    public float randomSpeedMin;
    public float randomSpeedMax;
    public bool usesSpecificSpeeds;
    public float[] specificSpeeds;
    public float movementRangeXMin;
    public float movementRangeXMax;
    public float movementRangeYMin;
    public float movementRangeYMax;
    public float timeToFallMax;
    public bool riseAndFall;
    public float drainRate;
    public float timeToDismemberMax;


    //respawn
    public bool isRespawnType;
    public float distanceMax;
    public float timeToSpawnMax;
    public bool triggeredByArea;
    public GameObject[] hazardPool;

    //usableObject
    public bool isUsableObject;
    public GameObject activatedObject;
    public int useLimit;
    public float usageCooldownMax;
    public float timeToActivateAnimation;
    public float timeToActivateMax;
    public float timeActiveMax;


    //rhythmic
    public bool isRhythmic;
    public int rhythmLayer;
    public int rhythmBPM;
    public HazardRhythmBlock[] hazardRhythmBlocks;

    //vip area
    public VipGigSyncComponent syncComponent;

    public GameObject environmentObject;
    public HazardIDS hazardID;
    public string hazardAudio;
    public string hazardAudioLoop;
    public string hazardAntecipateAudio;


    public bool crossLaunch;

    //cinematics
    public GutsMoveCinematicsUnit cinematicsUnit;

    public bool fixedPlayerMirror;
    public int playerMirror;

    public bool detectedByAI;
    public HazardGeographicCategory geographicCategory;
    public float minDistanceFromHazard;
    public float timeToCheckMembers_Max;

    public float indicatorTime;
    public float emergencyIndicatorTime;
    public float indicatorDistance;
    public bool deactivateIndicator;

    public Transform indicatorFollowFixedTransform;
    public bool indicatorUseStaticY;
    public float indicatorFollowStaticY;

    public bool usesIndicatorAnimators;
    public float indicatorAnimatorsTime;
    /// <summary>
    /// Copies the hazard through CloneObject and returns object per ICloneable, so callers cast
    /// back to Hazard.
    /// </summary>
    public object Clone()
    {
        return CloneObject.Clone(this);
    }
}


public class HazardInfo : MonoBehaviour {

    /// <summary>
    /// Starts as an empty array rather than null, so loops over it run zero times until the
    /// inspector fills it.
    /// </summary>
    public Hazard[] hazards = new Hazard[0];
}
