/// <summary>
/// Gives the position source: user-defined (0) or game-defined (1).
/// </summary>
public enum AkPositionSourceType
{
    AkUserDef,
    AkGameDef,
}
