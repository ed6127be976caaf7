/// <summary>
/// Enum to handle the different UI Canvas aspect ratio modes
/// </summary>
public enum AspectRatio
{
    /// <summary>
    /// AR16_9 is 0 and the default. AR21_9 is 2.
    /// </summary>
    AR16_9,
    AR16_10,
    AR21_9,
}
