/// <summary>
/// Enum to register the different Guts moves types
/// </summary>
public enum GutsAnalyticsEnum
{
    /// <summary>
    /// dismembersTotal is 0 and the default. bloodLost is 9.
    /// </summary>
    dismembersTotal,
    dismemberLeftArm,
    dismemberRightArm,
    dismemberLeftLeg,
    dismemberRightLeg,
    normalHitsConected,
    gutsMoveTotal,
    gutsMoveConected,
    jump,
    bloodLost,
}
