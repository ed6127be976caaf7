/*
 * Holds one character's data as a Unity ScriptableObject asset. Designer-set public fields cover
 * identity, alternative-color materials, stats, ratings, prefab, physics, animation, moves, AI,
 * audio and blend shape names. A few properties over private fields carry match-time state:
 * stance, life, gauge, player number and U points. These properties add no checks, so any value,
 * including a negative life or gauge, is stored as given.
 */
using System;
using UnityEngine;

[Serializable]
public class GutsCharacterInfo : ScriptableObject
{
    //General charactere informations
    private CombatStances _currentCombatStance;
    /// <summary>
    /// Unity serializes public fields but not these private backing fields or their properties, so
    /// the match-time values below are not saved with the asset and start at their type defaults
    /// when it loads.
    /// </summary>
    public CombatStances currentCombatStance {
        get { return _currentCombatStance; }
        set { _currentCombatStance = value; }
    }
    private float _currentLifePoints;
    public float currentLifePoints {
        get { return _currentLifePoints; }
        set { _currentLifePoints = value; }
    }
    private bool _hasMaxGauge = false;
    public bool hasMaxGauge {
        get { return _hasMaxGauge; }
        set { _hasMaxGauge = value; }
    }
    
    private float _currentGaugePoints;
    public float currentGaugePoints {
        get { return _currentGaugePoints; }
        set { _currentGaugePoints = value; }
    }
    
    private int _playerNum;
    public int playerNum {
        get { return _playerNum; }
        set { _playerNum = value; }
    }
    
    private float _currentUPoint;
    public float currentUPoint {
        get { return _currentUPoint; }
        set { _currentUPoint = value; }
    }

    
    public Texture2D profilePictureSmall;
    public Texture2D profilePictureBig;
    
    public Characters characterID;
    public string characterName;
    public string characterPhrase;
    public Gender gender;
    public string characterDescription;

    // Alternative Character
    public bool enableAlternativeColor = false;
    public bool isAlternativeCharacter = false;
    public Color alternativeColor;
    public Material alternativeBodyMaterial;
    public Material alternativeClothMaterial;
    public Material alternativeBodyRottenMaterial;
    public Material alternativeClothRottenMaterial;

    // Character Select Custom Animation
    public AnimationClip selectionAnimation;

    // General Characteristics
    public float height;
    public int age;
    public string bloodType;
    /// <summary>
    /// Field initializers give new assets 1000 life, 0.3 execution timing and one air move; values
    /// already saved on an existing asset replace these defaults.
    /// </summary>
    public int lifePoints = 1000;
    public int maxGaugePoints;
    public float startingGaugePercent;
    public float executionTiming = 0.3f;
    public int uPointSlots;
    public int uPointGain;
    public int uPointStart;
    public float gutsMultiplierArmLeft;
    public float gutsMultiplierArmRight;
    public float gutsMultiplierLegLeft;
    public float gutsMultiplierLegRight;
    public int possibleAirMoves = 1;
        
    // --- Rating Section ---
    public Rating uPointSlotsRating;
    public Rating uPointGainRating;
    public Rating uPointStartRating;
    public Rating multiplierRating;



    //Character Logic Elements
    public GameObject characterPrefab;
    public PhysicsData physics;
    public HeadLook headLook;
    public AnimationType animationType;
    public Avatar avatar;
    public bool applyRootMotion;

    // Animations
    public AnimationFlow animationFlow;
    public float blendingTime = 0.1f;

    // Moves
    public string poolPrefabName;
    /// <summary>
    /// Starts as an empty array rather than null, so a freshly created instance can be iterated
    /// without a null check; the AI set below does the same.
    /// </summary>
    public MoveSetData[] moves = new MoveSetData[0];

    // AI
    public AIInstructionsSet[] aiInstructionsSet = new AIInstructionsSet[0];

    // Audio
    public AudioCharacterInfo audioAssetInfo;


    // Blend Shapes
    public string blendShapeNormal;
    /// <summary>
    /// Each of these holds a blend shape name as plain text; nothing in this class checks it
    /// against a mesh.
    /// </summary>
    public string blendShapeSpecial;
    public string blendShapeGuts;
    public string blendShapeDodge;
    public string blendShapeHeal;
    public string blendShapeThrow;
    public string blendShapeGutsBlock;
    public string blendShapeFillGuts;
    public string blendShapeDashForward;
    public string blendShapeDashBack;    
}
