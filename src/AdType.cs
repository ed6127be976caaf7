/// <summary>
/// Enum to distinct the different ad types
/// </summary>
public enum AdType
{
    /// <summary>
    /// Values are 0 to 2 in declaration order, and BFF is the default.
    /// </summary>
    BFF,
    Goober,
    Likerr,
}
