/// <summary>
/// Enum to distinct the different animation flows the HitBoxes uses
/// </summary>
public enum AnimationFlow
{
    /// <summary>
    /// UFEEngine is 0 and the default. UnityEngine is 1.
    /// </summary>
    UFEEngine,
    UnityEngine,
}
