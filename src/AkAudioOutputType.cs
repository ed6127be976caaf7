/// <summary>
/// Lists audio output kinds, and NumBuiltInOutputs is 5, the count of the five members before it.
/// </summary>
public enum AkAudioOutputType
{
    AkOutput_None,
    AkOutput_Dummy,
    AkOutput_MergeToMain,
    AkOutput_Main,
    AkOutput_Secondary,
    AkOutput_NumBuiltInOutputs,
    AkOutput_Plugin,
}
