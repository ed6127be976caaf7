/// <summary>
/// Lists callback locations as powers of two from 1 to 64. Num is 7, which is the count of the
/// other members and not a flag.
/// </summary>
public enum AkGlobalCallbackLocation
{
    AkGlobalCallbackLocation_Register = 1,
    AkGlobalCallbackLocation_Begin = 2,
    AkGlobalCallbackLocation_PreProcessMessageQueueForRender = 4,
    AkGlobalCallbackLocation_BeginRender = 8,
    AkGlobalCallbackLocation_EndRender = 16,
    AkGlobalCallbackLocation_End = 32,
    AkGlobalCallbackLocation_Term = 64,
    AkGlobalCallbackLocation_Num = 7,
}
