/// <summary>
/// Represents a hazard type.
/// </summary>
public enum HazardType { Fixed, Moving, Falling, Draining, TimedDismember, Spawning, Activation, TimedActivation, Environment }
