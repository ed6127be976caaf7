/// <summary>
/// Attack desirability calculation (in case multiple AIs share a common attack).
/// </summary>
public enum AIAttackDesirabilityCalculation { Average, ClampedSum, Max, Min, }

/// <summary>
/// Enum for codifying typical behavior patterns exhibited by a character.
/// </summary>
public enum AIBehavior { Any, VeryDefensive, Defensive, Balanced, Aggressive, VeryAggressive, DEFAULT }

/// <summary>
/// Enum for determining the blocking condition during AI evaluation.
/// </summary>
public enum AIBlocking { Air, High, Low, }

/// <summary>
/// Enum to describe a boolean variable.
/// </summary>
public enum AIBoolean { TRUE, FALSE, }

/// <summary>
/// Enum for AIs action condition types.
/// </summary>
public enum AIConditionType
{
    /// <summary>
    /// Values run from Idle = 0 to GeographicCategory = 13. Splitting the list across lines does
    /// not change the numbering.
    /// </summary>
    Idle, HorizontalMovement, VerticalMovement, HealthStatus,
    GaugeStatus, Distance, Attacking, Blocking, Stunned, Down, Stance, UPointStatus, InRange, GeographicCategory,
}

/// <summary>
/// Enum for determining the damge status during AI evaluation.
/// </summary>
public enum AIDamage { Any, VeryWeak, Weak, Medium, Strong, VeryStrong, }

/// <summary>
/// Enum for determining the desirability of attacks during AI evaluation.
/// </summary>
public enum AIDesirability { TheWorstOption, VeryUndesirable, Undesirable, NotBad, Desirable, VeryDesirable, TheBestOption, }

/// <summary>
/// Enum for characterising the general AI difficulty level towards an specifc opponent.
/// </summary>
[System.Serializable]
public enum AIDifficultyLevel { VeryEasy, Easy, Normal, Hard, VeryHard, Impossible, Training, }

/// <summary>
/// Enum for choosing the selected AI implementation.
/// </summary>
public enum AIEngine { RandomAI, FuzzyAI, }

/// <summary>
/// Enum for determining the horizontal movement of the "self" character during AI evaluation.
/// </summary>
public enum AIHorizontalMovement { MovingForward, Still, MovingBack, }

/// <summary>
/// Enum for determining the movement speed during AI evaluation.
/// </summary>
public enum AIMovementSpeed { Any, VerySlow, Slow, Normal, Fast, VeryFast, }

/// <summary>
/// Enum for representing a chosen action taken by the AI for each decision cycle.
/// </summary>
public enum AIReactionType
{
    /// <summary>
    /// Idle is 0 and therefore the default, so a reaction left unset is Idle.
    /// </summary>
    Idle, MoveForward, MoveBack, Crouch, JumpStraight, JumpForward, JumpBack, CrouchBlock, StandBlock, JumpBlock,
    /// <summary>
    /// NumberOfConditions is 15, one past ExecuteAnd at 14. Any member added before it raises its
    /// value.
    /// </summary>
    PlayMove, ChangeBehavior, PressButton, PlaySpecificMove, ExecuteAnd, NumberOfConditions,
}

/// <summary>
/// Enum for determining the vertical movement of the "self" character during AI evaluation.
/// </summary>
public enum AIVerticalMovement { Crouching, Standing, Jumping, }
