/// <summary>
/// Represents the difficulty of avoiding a hazard, not limited to just the default game ones.
/// </summary>
public enum HazardLevel { None, Easy, Medium, Hard }
