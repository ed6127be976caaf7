/// <summary>
/// Enum to determine the different cutscene types that the Story mode has
/// </summary>
public enum CutsceneType
{
    /// <summary>
    /// Intro is 0, Outro1 is 1 and Outro2 is 2.
    /// </summary>
    Intro,
    Outro1,
    Outro2,
}
