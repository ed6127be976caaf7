using UnityEngine;

/// <summary>
/// Use this structure to configure global AI skill definitions.
/// </summary>
[System.Serializable]
public class AIAdvancedOptions
{

    /// <summary>
    /// These initializers only seed new instances; values saved with a serialized asset replace
    /// them.
    /// </summary>
    public float timeBetweenActions = 0.05f;

    /// <summary>
    /// Has no initializer, so a new instance starts at 0, unlike timeBetweenActions.
    /// </summary>
    public float timeBetweenDecisions;

    public AIDesirability defaultDesirability;

	public bool playRandomMoves = false;
	public bool ignorePerfectMoves = false;
    public float aggressiveness = 0.5f;
	public float ruleCompliance = 0.9f;
    // How many ticks between each "button press" so it can emulate the button repeat of some games...
    public int buttonSequenceInterval = 1;


    /// <summary>
    /// A factor that determines that probability of each combo to fail.
    /// </summary>
	public float comboEfficiency = 1f;
    /// <summary>
    /// A factor that determines that probability of each combo to fail.
    /// </summary>
	public float comboEfficiencyNormal = 1f;
    /// <summary>
    /// A factor that determines that probability of each combo to fail.
    /// </summary>
	public float comboEfficiencySpecial = 1f;
    /// <summary>
    /// A factor that determines that probability of each combo to fail.
    /// </summary>
	public float comboEfficiencyGuts = 1f;
    /// <summary>
    /// Time length of movement, so that some movements have a consistent time instead of changing frequently.
    /// </summary>
    public float movementDuration = 0.1f;

	public AIAttackDesirabilityCalculation attackDesirabilityCalculation = AIAttackDesirabilityCalculation.Max;

	// Whether the AI should use its Guts Gauge to block incomming attacks...
	public float gutsBlockAttemptChance = 0f;
    /// <summary>
    /// Whether the AI should use its Guts Gauge to block incomming attacks automatically...
    /// </summary>
    public float gutsBlockReactiveChance = 0f;
    /// <summary>
    /// Whether the AI should use its Guts Gauge to block incomming attacks with success...
    /// </summary>
    public float gutsBlockSuccessChance = 0f;

	/// <summary>
	/// Same attempt, reactive and success trio as the guts block chances, and likewise defaulting
	/// to 0.
	/// </summary>
	public float memberChoiceAttemptChance = 0f;
    public float memberChoiceReactiveChance = 0f;
    public float memberChoiceSuccessChance = 0f;


    /// <summary>
    /// Created up front so a newly constructed options object never holds a null
    /// reactionParameters.
    /// </summary>
    public AIReactionParameters reactionParameters = new AIReactionParameters();
}

/// <summary>
/// A structure that stores the AI configuration of attack types; meaning their usability when the AI detects an incomming attack...
/// </summary>
[System.Serializable]
public class AIReactionParameters
{

    /// <summary>
    /// Of these conditions, only the two "down" flags start false.
    /// </summary>
    public bool attackWhenEnemyIsDown = false;
    public bool attackWhenEnemyIsBlocking = true;
    public bool stopBlockingWhenEnemyIsStunned = true;
    public bool inputWhenDown = false;
    public bool inputWhenBlocking = true;
    public bool inputWhenStunned = true;

    /// <summary>
    /// Most filters start enabled; the attack speed filter is the one off by default.
    /// </summary>
    public bool enableAttackTypeFilter = true;
    public bool enableAttackSpeedFilter = false;
    public bool enableGaugeFilter = true;
    public bool enableUPointFilter = true;
    public bool enableDistanceFilter = true;
    public bool enableDamageFilter = true;
    public bool enableHitConfirmTypeFilter = true;
    public bool enableHitTypeFilter = true;
    public bool enableMoveCategoryFilter = true;
    public bool enableHitKnockbackY = true;
    public bool enableHitKnockbackX = true;
}
