/// <summary>
/// Lists three air-recovery options: allow moves, can't move, or don't recover.
/// </summary>
public enum AirRecoveryType
{
    AllowMoves,
    CantMove,
    DontRecover,
}
