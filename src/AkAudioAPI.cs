/// <summary>
/// Defines audio API bit flags, and Default is 7, the three flags combined.
/// </summary>
public enum AkAudioAPI
{
    AkAPI_Wasapi = 1,
    AkAPI_XAudio2 = 2,
    AkAPI_DirectSound = 4,
    AkAPI_Default = 7,
}
