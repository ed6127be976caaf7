/// <summary>
/// Enum for categorizing the hit effect's spawn points.
/// </summary>
public enum HitEffectSpawnPoint
{
    /// <summary>
    /// StrikingHurtBox is 0 and the default. InBetween is 2.
    /// </summary>
    StrikingHurtBox,
    StrokeHitBox,
    InBetween,
    ArmorHitBox
}
