/*
 * Holds a RuntimeAnimatorController's clip array reference and name alongside the controller.
 */
namespace Assets.Scripts.GameState.Serializers
{
    public struct SerializedDataUnityEngineRuntimeAnimatorController
    {
        public UnityEngine.AnimationClip[] animationClips;
        public UnityEngine.RuntimeAnimatorController __serializedObjectTarget;
        public string name;
    }
}
