/*
 * Plain serializable data classes that supply named float steps for distance, knockback,
 * desirability, health and speed. Each field has a default value, and Unity can show and save them
 * because of the Serializable attribute. They hold no methods or logic.
 */
using System;
using UnityEngine;

[global::System.Serializable]
public class DistanceDefinitions
{
    public float veryClose = 0.05f;
    public float close = 0.25f;
    public float mid = 0.5f;
    public float far = 0.75f;
    public float veryFar = 0.95f;
    /// <summary>
    /// At 1.1, other sits above veryFar and outside the 0 to 1 range that the other distance steps
    /// use.
    /// </summary>
    public float other = 1.1f;
}

[global::System.Serializable]
public class KnockbackDefinitions
{
    public float zero = 0.0f;
    public float low = 0.25f;
    public float mid = 0.5f;
    public float high = 0.75f;
    public float veryHigh = 0.95f;
}

[global::System.Serializable]
public class DesirabilityDefinitions
{
    public float theWorstOption = 0.0f;
    public float veryUndesirable = 0.15f;
    public float undesirable = 0.3f;
    public float notBad = 0.45f;
    public float desirable = 0.6f;
    public float veryDesirable = 0.8f;
    /// <summary>
    /// Desirability steps rise from 0 for the worst option to 1 for the best.
    /// </summary>
    public float theBestOption = 1f;
}

[global::System.Serializable]
public class HealthDefinitions
{
    public float dead = 0.0f;
    /// <summary>
    /// Healthy is 1, and each wounded step below it is lower, down to almostDead at 0.1, just above
    /// dead at 0.
    /// </summary>
    public float healthy = 1.0f;
    public float scratched = 0.9f;
    public float lightlyWounded = 0.8f;
    public float moderatelyWounded = 0.6f;
    public float seriouslyWounded = 0.4f;
    public float criticallyWounded = 0.2f;
    public float almostDead = 0.1f;
}

[global::System.Serializable]
public class SpeedDefinitions
{
    /// <summary>
    /// Unlike the other sets, speed steps are not kept within 0 to 1. They go up to 7 for veryFast.
    /// </summary>
    public float verySlow = 0.5f;
    public float slow = 1.0f;
    public float normal = 3.0f;
    public float fast = 5.0f;
    public float veryFast = 7.0f;
}
