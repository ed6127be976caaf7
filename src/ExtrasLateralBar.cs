/// <summary>
/// Enum to distinct the different types of Lateral Bar buttons position
/// </summary>
public enum ExtrasLateralBar
{
    /// <summary>
    /// Achievements is 0 and the default. StoryLine is 9.
    /// </summary>
    Achievements,
    Contestants, 
    Stages,
    Music,
    Others,
    GutsTeam,
    Skins,
    Concepts,
    Voice,
    StoryLine,
}
