/// <summary>
/// Says whether counter moves are chosen by a move filter or by a specific move.
/// </summary>
public enum CounterMoveType
{
      MoveFilter
    , SpecificMove
}
