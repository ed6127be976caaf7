/// <summary>
/// Enum to get the different levels for custom stage settings
/// </summary>
public enum CustomLevel
{
    /// <summary>
    /// Hazard is 0 and the default. Weather is 3.
    /// </summary>
    Hazard,
    Host,
    Time,
    Weather,
}
