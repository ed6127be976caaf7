/// <summary>
/// Gives sound quality levels, with High at zero and Low at one.
/// </summary>
public enum AkSoundQuality
{
    AkSoundQuality_High,
    AkSoundQuality_Low,
}
