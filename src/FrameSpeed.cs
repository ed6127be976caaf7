/// <summary>
/// Lists frame speed bands from VerySlow to VeryFast, with Any at zero.
/// </summary>
public enum FrameSpeed{ Any, VerySlow, Slow, Normal, Fast, VeryFast }
