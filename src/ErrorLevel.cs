/// <summary>
/// Gives error reporting levels; All is 3, which is Message and Error combined.
/// </summary>
public enum ErrorLevel
{
    ErrorLevel_Message = 1,
    ErrorLevel_Error = 2,
    ErrorLevel_All = 3,
}
