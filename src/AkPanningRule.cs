/// <summary>
/// Gives panning rules for speakers (0) or headphones (1).
/// </summary>
public enum AkPanningRule
{
    AkPanningRule_Speakers,
    AkPanningRule_Headphones,
}
