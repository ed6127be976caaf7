/// <summary>
/// Geographic category the hazard belongs to.
/// </summary>
public enum HazardGeographicCategory { None, LowCorner, HighCorner, LowMiddle, HighMiddle }
