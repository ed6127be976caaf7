/// <summary>
/// System to get the clip number
/// </summary>
public enum ClipNum
{
    /// <summary>
    /// Clip1 is 0, so each value is one less than the number in its name.
    /// </summary>
    Clip1,
    Clip2,
    Clip3,
    Clip4,
    Clip5,
    Clip6,
}
