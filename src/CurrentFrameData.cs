/// <summary>
/// Lists the frame phases of a move (startup, active and recovery), with Any at zero.
/// </summary>
public enum CurrentFrameData{ Any, StartupFrames, ActiveFrames, RecoveryFrames }
