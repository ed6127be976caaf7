/// <summary>
/// Lists end-of-match menu choices, such as rematch or lobby, with None at zero.
/// </summary>
public enum EndGameSelectables
{
    None,
    Rematch,
    CharacterSelect,
    StageSelect,
    Exit,
    Continue,
    Lobby,
}
