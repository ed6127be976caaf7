/// <summary>
/// Enum to get the type of cheers
/// </summary>
public enum CheerType
{
    /// <summary>
    /// Good is 0 and the default. Bad is 1.
    /// </summary>
    Good,
    Bad,
}
