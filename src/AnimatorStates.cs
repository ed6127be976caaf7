/// <summary>
/// Enum to specify if the animator has irregularities
/// </summary>
public enum AnimatorStates
{
    /// <summary>
    /// None is 0 and the default. OnExit is 2.
    /// </summary>
    None,
    OnEnter,
    OnExit,
}
