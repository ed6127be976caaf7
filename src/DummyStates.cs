/// <summary>
/// Represents the different states that a dummy would be on.
/// </summary>
public enum DummyStates
{
    /// <summary>
    /// Crouch comes after CPU, so it takes the value 4, not 2.
    /// </summary>
    Stand,
    Defend,
    Jump,
    CPU,
    Crouch
}
