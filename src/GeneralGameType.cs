/// <summary>
/// Enum that defines general game types.
/// </summary>
public enum GeneralGameType
{
    /// <summary>
    /// SinglePlayer is 0 and the default. Online is 2.
    /// </summary>
    SinglePlayer,
    LocalVersus,
    Online,
    LocalArcade,
    Training
}
