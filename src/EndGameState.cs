/// <summary>
/// Enum for handling the end game state
/// </summary>
public enum EndGameState
{
    /// <summary>
    /// WinnerCamera is 0 and the default. Popup is 5.
    /// </summary>
    WinnerCamera,
    LoserCamera,
    HostCamera,
    Navigation,
    Thanks,
    Popup
}
