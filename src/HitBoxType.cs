/// <summary>
/// Types of hit boxes.
/// </summary>
public enum HitBoxType { high, low };
