/// <summary>
/// Gives panner kinds: Ak2D is zero and Ak3D is one.
/// </summary>
public enum AkPannerType
{
    Ak2D,
    Ak3D,
}
