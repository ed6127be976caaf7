/*
 * Holds both ControlsScript references, two DelayedAction arrays and a 64-bit currentNetworkFrame,
 * together with the UFE reference.
 */
namespace Assets.Scripts.GameState.Serializers
{
    public struct SerializedDataUFE
    {
        public ControlsScript p1ControlsScript;
        public ControlsScript p2ControlsScript;
        public DelayedAction[] delayedLocalActions;
        public DelayedAction[] delayedSynchronizedActions;
        public UFE __serializedObjectTarget;
        public long currentNetworkFrame;
    }
}
