using UnityEngine;
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using Random = UnityEngine.Random;
using AIParameter = System.Decimal;

#region SAVED DATA
/// <summary>
/// Data model structure for the AI information
/// </summary>
[Serializable]
public class AIInstructionsSet : System.ICloneable
{
	public ScriptableObject aiInfo;

	public AIBehavior behavior;

     public object Clone()
     {
         // Returns whatever CloneObject.Clone produces, typed as object, so callers cast it back
         // to AIInstructionsSet.
         return CloneObject.Clone(this);
     }

}
#endregion


#region SAVED DATA
/// <summary>
/// Data model structure for the AI special knockback values
/// </summary>
[Serializable]
public class AIKnockbackSettings : System.ICloneable
{
    /// <summary>
    /// Five tiers from zero to veryhigh; every field has no initialiser, so a new instance starts
    /// with all tiers at 0.
    /// </summary>
    public float zero;
    public float low;
    public float mid;
    public float high;
    public float veryhigh;

    public object Clone()
    {
        // Callers receive an object and must cast it back to AIKnockbackSettings.
        return CloneObject.Clone(this);
    }

}
#endregion


/// <summary>
/// Data model structure for toggling debug rendering for the UI in the character
/// </summary>
[Serializable]
public class CharacterDebugInfo
{
    public bool currentMove = true;

    public bool position = true;

    public bool lifePoints = true;

    public bool stunTime = true;

    public bool comboHits = true;

    public bool comboDamage = true;

    /// <summary>
    /// This is the only display flag besides the state, sub-state, button sequence and weight list
    /// entries that starts false.
    /// </summary>
    public bool toggle = false;

    public bool inputs = true;

    public bool currentState = false;

    public bool currentSubState = false;

    public bool buttonSequence = false;

    public bool aiWeightList = false;

}


/// <summary>
/// Options related to rotation behaviour of characters
/// </summary>
[Serializable]
public class CharacterRotationOptions
{
    /// <summary>
    /// Is the character allowed to rotate while jumping?
    /// </summary>
    public bool rotateWhileJumping;

    /// <summary>
    /// Is the character allowed to rotate only while moving?
    /// </summary>
    public bool rotateOnMoveOnly;

    /// <summary>
    /// Is the character allowed to rotate when stunned?
    /// </summary>
    public bool fixRotationWhenStunned;

    /// <summary>
    /// Is the character allowed to rotate automatically to face opponent?
    /// </summary>
    public bool autoMirror = true;

    /// <summary>
    /// Is the character allowed to rotate when blocking?
    /// </summary>
    public bool fixRotationWhenBlocking = true;

    /// <summary>
    /// Is the character allowed to rotate when after taking a hit?
    /// </summary>
    public bool fixRotationOnHit = true;

    /// <summary>
    /// Character's rotation speed
    /// </summary>
    public float rotationSpeed = 10f;

    /// <summary>
    /// Character's rotation lerping speed
    /// </summary>
    public float mirrorBlending = 0.1f;
}

/// <summary>
/// Options that define the character behaviour against walls when that happens
/// </summary>
[Serializable]
public class BounceOptions
{
    public Sizes bounceForce;

    public GameObject bouncePrefab;

    /// <summary>
    /// Bounce tuning defaults to 2 seconds of kill time, a minimum force of 30 and at most 2
    /// bounces, stored as a float.
    /// </summary>
    public float bounceKillTime = 2f;

    public float minimumBounceForce = 30f;

    public float maximumBounces = 2f;

    public AudioClip bounceSound;

    /// <summary>
    /// Pairs with bounceSound in the same way hitSoundEventID pairs with hitSound for managed
    /// sounds.
    /// </summary>
    public string bounceSoundID;

    public bool bounceHitBoxes = true;

    public bool shakeCamOnBounce = true;

    /// <summary>
    /// These five shake values mirror the ones in HitTypeOptions, but density defaults to 0.6 here
    /// against 0.8 there.
    /// </summary>
    public float shakeDensity = 0.6f;

    public float shakeMagnitude = 3f;

    public float shakeRoughness = 2f;

    public float shakeFadeInTime = 0.1f;

    public float shakeFadeOutTime = 0.1f;
    

}

/// <summary>
/// UI options related to the blood animations, there are 3 levels of dismemberment and 3 levels of conventional hits
/// </summary>
[Serializable]
public class BloodOptions
{
    /// <summary>
    /// How much to add on the conventional hit bar?
    /// </summary>
    public int hitBloodValue;

    /// <summary>
    /// How much to add on the dismemberment bar?
    /// </summary>
    public int dismemberBloodValue;

    /// <summary>
    /// How often to add on the conventional hit bar?
    /// </summary>
    public int hitPerSecondBloodValue;

    /// <summary>
    /// The light, medium and heavy steps have no initialisers, so all three are 0 until set.
    /// </summary>
    public float bloodStepLight;

    public float bloodStepMedium;

    public float bloodStepHeavy;

}

/// <summary>
/// Settings applied when a character is in Super Mode (Chaos)
/// </summary>
[Serializable]
public class SpecialModeOptions
{
    /// <summary>
    /// A Vector2 field with no initialiser, so it starts at (0, 0).
    /// </summary>
    public Vector2 oneHitDismemberKnockback;

    public float fullChaosGutsFillTime;

    public float fullChaosUPointFillTime;


}

/// <summary>
/// Miscellaneous options related to knockdown mechanics
/// </summary>
[Serializable]
public class KnockDownOptions
{
    /// <summary>
    /// Quick stand active?
    /// </summary>
    public bool quickStandActive;

    /// <summary>
    /// QS time
    /// </summary>
    public float quickStandTime;


    /// <summary>
    /// Miscellaneous options for knockback and knockdown behaviours
    /// </summary>
    public SubKnockdownOptions air;

    /// <summary>
    /// These have no initialisers. When KnockDownOptions is built with new they stay null, and
    /// Unity's serializer fills them only when the object is loaded as serialized data.
    /// </summary>
    public SubKnockdownOptions high;

    public SubKnockdownOptions highLow;

    public SubKnockdownOptions sweep;

    public SubKnockdownOptions crumple;

    public SubKnockdownOptions wallbounce;

    public SubKnockdownOptions spin;

}

/// <summary>
/// Miscellaneous options for knockback and knockdown behaviours
/// </summary>
[Serializable]
public class SubKnockdownOptions
{
    /// <summary>
    /// Determines if hitboxes should be removed when lying on the ground
    /// </summary>
    public bool hideHitBoxes;

    /// <summary>
    /// How much time the character should wait before standing up
    /// </summary>
    public float knockedOutTime = 2f;

    /// <summary>
    /// How much time the character should wait before standing up
    /// </summary>
    public float standUpTime = 0.6f;

    /// <summary>
    /// On which chain frame hitboxes should be removed
    /// </summary>
    public int hideHitBoxesOnFrame = 10;

    /// <summary>
    /// Editor toggle
    /// </summary>
    public bool editorToggle = false;

    /// <summary>
    /// Starts at (0, 0), which means no push until a value is assigned.
    /// </summary>
    public Vector2 predefinedPushForce;


}

/// <summary>
/// Miscellaneous options related to hit effects
/// </summary>
[Serializable]
public class HitTypeOptions
{
    /// <summary>
    /// Hit particle prefab reference
    /// </summary>
    public GameObject hitParticle;

    /// <summary>
    /// Name of the particle
    /// </summary>
    public string hitParticleName;

    /// <summary>
    /// Where should the particle be instantiated
    /// </summary>
    public HitEffectSpawnPoint spawnPoint = HitEffectSpawnPoint.StrokeHitBox;

    /// <summary>
    /// How much time the particle should be kept alive
    /// </summary>
    public float killTime;

    /// <summary>
    /// Hit sound reference
    /// </summary>
    public AudioClip hitSound;

    /// <summary>
    /// Hit sound name - used for managed sounds.
    /// </summary>
    public string hitSoundEventID;

    /// <summary>
    /// How much time the character should wait before hit freeze?
    /// </summary>
    public float freezingTime;

    /// <summary>
    /// How much time the idle animation should be slowed down?
    /// </summary>
    public float animationSpeed = 0.1f;

    /// <summary>
    /// Misc. boolean values
    /// </summary>
    public bool editorToggle = false;

    public bool autoHitStop = true;

    /// <summary>
    /// Defaults to a tenth of a second of hit stop, the same length as the shake fade-in and
    /// fade-out times below.
    /// </summary>
    public float hitStop = 0.1f;

    public bool shakeCharacterOnHit = true;

    public bool shakeCameraOnHit = true;

    public float shakeDensity = 0.8f;

    public float shakeMagnitude = 3f;

    public float shakeRoughness = 2f;

    public float shakeFadeInTime = 0.1f;

    public float shakeFadeOutTime = 0.1f;
    

}

/// <summary>
/// Miscellaneous options for defining input management methods
/// </summary>
[Serializable]
public class InputOptions
{


    /// <summary>
    /// Determines the type of input manager that's going to be used (Unity, cInput or Control Freak)
    /// </summary>
    public InputManagerType inputManagerType;

    /// <summary>
    /// Gravity of the cInput (Original Input Manager)
    /// </summary>
    public float cInputGravity = 3f;

    /// <summary>
    /// Sensitivity of the cInput (Original Input Manager)
    /// </summary>
    public float cInputSensitivity = 3f;

    /// <summary>
    /// Deadzone of the cInput (Original Input Manager)
    /// </summary>
    public float cInputDeadZone = 0.001f;

    /// <summary>
    /// Determines if cInput must allow duplicate mapping or not
    /// </summary>
    public bool cInputAllowDuplicates = false;

    /// <summary>
    /// The skin that's going to be used by the input controls (related to cInput, and it's legacy and anachronic, but still have to be here).
    /// </summary>
    public GUISkin cInputSkin = null;

    /// <summary>
    /// If true, forcibly disables input analog behaviour for most Unity/PSP controllers. 
    /// </summary>
    public bool forceDigitalInput = true;
    
    /// <summary>
    /// Reference to the prefab that's going to instantiate the ControlFreak controls
    /// </summary>
    public GameObject controlFreakPrefab = null;

    /// <summary>
    /// Deadzone of the ControlFreak
    /// </summary>
    public float controlFreakDeadZone = 0.5f;

    /// <summary>
    /// What's the confirm button reference?
    /// </summary>
    public InControl.InputControlType confirmButton;

    /// <summary>
    /// What's the cancel button reference?
    /// </summary>
    public InControl.InputControlType cancelButton;

}

/// <summary>
/// Settings related to the DoubleFight behaviour
/// </summary>
[Serializable]
public class DoubleFightOptions
{
    /// <summary>
    /// Both spawn values have no initialisers, so they start at 0.
    /// </summary>
    public float timeToSpawnOpponent;

    public float spawnDistanceFromPlayer;

}

/// <summary>
/// Custom settings applied when for the "Final Finish" GutsMove cinematics, used in 1 vs 1 Fights
/// </summary>
[Serializable]
public class CinematicOptions
{
    public GutsMoveCinematicsUnit finalHitCinematicsUnit;

}


/// <summary>
/// Miscellaneous options for defining limb invincibility
/// </summary>
[Serializable]
public class InvincibilityOptions
{
    public bool gutsMoveVulnerableToThrowLimb;
}

/// <summary>
/// Miscellaneous options for defining how far away should the character use it's limbs
/// </summary>
[Serializable]
public class UseLimbOptions
{
    /// <summary>
    /// Starts at 0 until a distance is set.
    /// </summary>
    public float distanceToUse;

}


/// <summary>
/// Options that define the fluid behaviour of the member UI
/// </summary>
[Serializable]
public class MemberObjectOptions
{
    public float lerpSpeed = 3.0f;

    public float pulseStep = 0.2f;

    public float pushStep = 0.6f;

    /// <summary>
    /// The steps rise from pulse to push to launch: 0.2, then 0.6, then 1.2, so a launch is six
    /// times a pulse.
    /// </summary>
    public float launchStep = 1.2f;

    /// <summary>
    /// This is a float even though its default is the whole number 13.
    /// </summary>
    public float memberStageLimit = 13;

    public bool randomPulseDirection = true;

}


#region SAVED DATA
/// <summary>
/// Data model structure for combo announcers when the player reaches X consecutive hits
/// </summary>
[Serializable]
public class ComboAnnouncer : System.ICloneable
{
    public AudioClip audio;

    /// <summary>
    /// An int hit count that starts at 0 when no value is set.
    /// </summary>
    public int hits;

    public object Clone()
    {
        // Callers receive an object and must cast it back to ComboAnnouncer.
        return CloneObject.Clone(this);
    }

}
#endregion

/// <summary>
/// Some aesthetical and mechanical options related to counter hits
/// </summary>
[Serializable]
public class CounterHitOptions
{
    public bool startUpFrames = true;

    public bool activeFrames;

    public bool recoveryFrames;

    public AudioClip sound;

    public float gutsBarIncrease = 10f;

    public float hitStunIncrease = 50f;
}


#region SAVED DATA
/// <summary>
/// Data keys for Mind AI behaviours ocurring in specific character distances.
/// </summary>
[Serializable]
public class AIDistanceBehaviour : System.ICloneable
{
    public CharacterDistance characterDistance;

    /// <summary>
    /// By default the range runs from 0 to 100, measured in whole numbers.
    /// </summary>
    public int proximityRangeBegins = 0;

    public int proximityRangeEnds = 100;

    /// <summary>
    /// Each of these five probabilities defaults to 0.5 on its own, so together they add up to 2.5
    /// rather than 1.
    /// </summary>
    public float movingForwardProbability = 0.5f;

    public float movingBackProbability = 0.5f;

    public float jumpingProbability = 0.5f;

    public float crouchProbability = 0.5f;

    public float attackProbability = 0.5f;

    public object Clone()
    {
        // Callers receive an object and must cast it back to AIDistanceBehaviour.
        return CloneObject.Clone(this);
    }

}
#endregion

#region SAVED DATA
/// <summary>
/// Data model structure for specifying which scene is being used and their physics related properties.
/// </summary>
[Serializable]
public class StageInfo : System.ICloneable
{
    public string SceneName;

    /// <summary>
    /// Friction for the player and AI movement
    /// </summary>
	public float groundFriction = 100f;

    /// <summary>
    /// Where is the left boundary of this level?
    /// </summary>
	public float leftBoundary = -15f;

    /// <summary>
    /// Where is the right boundary for this level?
    /// </summary>
	public float rightBoundary = 15f;

    public object Clone()
    {
        // The default boundaries of -15 and 15 give a stage 30 units wide, centred on 0.
        return CloneObject.Clone(this);
    }
}
#endregion



#region SAVED DATA
/// <summary>
/// Data model structure for defining how this character behaves when playing (including combat stance, movement, knockback behaviour, cinematics)
/// </summary>
[Serializable]
public class MoveSetData : System.ICloneable
{
    /// <summary>
    /// What's the character combat stance?
    /// </summary>
    public CombatStances combatStance;

    /// <summary>
    /// Character cinematics data for a specific movement
    /// </summary>
    public MoveInfo cinematicIntro;

    /// <summary>
    /// These share the MoveInfo type with cinematicIntro and have no initialisers.
    /// </summary>
    public MoveInfo cinematicOutro;

    public MoveInfo gutsBlock;

    /// <summary>
    /// Editor toggle.
    /// </summary>
    [HideInInspector]
    public bool enabledBasicMovesToggle = false;

    /// <summary>
    /// Editor toggle.
    /// </summary>
    [HideInInspector]
    public bool basicMovesToggle = false;

    /// <summary>
    /// Editor toggle.
    /// </summary>
    [HideInInspector]
    public bool attackMovesToggle = false;

    /// <summary>
    /// The basic movements for the character
    /// </summary>
    public BasicMoves basicMoves = new BasicMoves();


    /// <summary>
    /// Attacking moves
    /// </summary>
    public MoveInfo[] attackMoves = new MoveInfo[0];

    /// <summary>
    /// The attackMoves array starts empty rather than null and basicMoves starts as a new instance,
    /// so a freshly built MoveSetData can be used before anything is assigned. Callers cast the
    /// result back to MoveSetData.
    /// </summary>
    public object Clone()
    {
        return CloneObject.Clone(this);
    }

}
#endregion
