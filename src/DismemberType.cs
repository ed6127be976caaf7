/// <summary>
/// Type of dismemberment.
/// </summary>
public enum DismemberType { None, GutsMove, ThrowLimb, HazardHit, Intervention, ThrowObject }
