/// <summary>
/// Represents the different types of hit confirmation a character can register.
/// </summary>
public enum HitConfirmType
{
    /// <summary>
    /// If a hit is confirmed with a hit box.
    /// </summary>
    Hit,
    /// <summary>
    /// If a hit is confirmed with a throw box.
    /// </summary>
    Throw
}
