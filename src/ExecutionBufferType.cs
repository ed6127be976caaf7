/// <summary>
/// Enum for categorizing the different execution buffer types.
/// </summary>
public enum ExecutionBufferType
{
    /// <summary>
    /// Only moves from the special move list are allowed as follow ups during buffering.
    /// </summary>
    OnlyMoveLinks,

    /// <summary>
    /// Any move can be buffered (as long as they have smaller priority).
    /// </summary>
    AnyMove,

    /// <summary>
    /// New inputs cannot interrupt any running sequences.
    /// </summary>
    NoBuffer,
    MoveLink = OnlyMoveLinks
}
