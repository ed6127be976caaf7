/// <summary>
/// Lists character identifiers, with None at zero meaning no character.
/// </summary>
public enum Characters
{
    None,
    Jack,
    Maromba,
    Svet,
    Miranda,
    Risa,
    Samuel,
    Shao,
    Ana,
    DBJudge,
}
