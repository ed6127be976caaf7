/// <summary>
/// Gives cinematic sources: camera editor data, an animation file, or a prefab.
/// </summary>
public enum CinematicType
{
    CameraEditor,
    AnimationFile,
    Prefab
};
