/// <summary>
/// Enum to distinct the kind of character voices
/// </summary>
public enum ExtrasAudioCharacters
{
    /// <summary>
    /// Intro is 0 and the default. Lose is 6.
    /// </summary>
    Intro,
    SpecialandGuts,
    Taunt,
    GutsBar,
    PissedOff,
    Win,
    Lose,
}
