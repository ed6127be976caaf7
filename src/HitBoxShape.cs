/// <summary>
/// Shapes the different kind of hit boxes.
/// </summary>
public enum HitBoxShape { circle, rectangle }
