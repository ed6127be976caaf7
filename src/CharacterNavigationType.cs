/// <summary>
/// Enum to handle which Back Bar button to go
/// </summary>
public enum CharacterNavigationType
{
    /// <summary>
    /// Characters is 0 and the default. Difficulty is 1.
    /// </summary>
    Characters,
    Difficulty,
}
