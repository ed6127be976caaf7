/*
 * Four shake phases, where a default value is FadingIn, the zero member, not Inactive.
 */
namespace EZCameraShake
{
    public enum CameraShakeState
    {
        FadingIn,
        FadingOut,
        Sustained,
        Inactive
    }
}
