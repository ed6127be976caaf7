/// <summary>
/// Lists five event actions, from Stop to ReleaseEnvelope, with implicit values zero to four.
/// </summary>
public enum AkActionOnEventType
{
    AkActionOnEventType_Stop,
    AkActionOnEventType_Pause,
    AkActionOnEventType_Resume,
    AkActionOnEventType_Break,
    AkActionOnEventType_ReleaseEnvelope,
}
