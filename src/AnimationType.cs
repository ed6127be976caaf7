/// <summary>
/// Enum to distinct the different animation types the UFE Engine supports
/// </summary>
public enum AnimationType
{
    /// <summary>
    /// Legacy is 0 and the default. Mecanim is 1.
    /// </summary>
    Legacy,
    Mecanim,
}
