/*
 * Holds an AnimatorOverrideController's clip arrays, base controller and name. animationClips and
 * clips are held as array references, not copies.
 */
namespace Assets.Scripts.GameState.Serializers
{
    public struct SerializedDataUnityEngineAnimatorOverrideController
    {
        public UnityEngine.AnimationClip[] animationClips;
        public UnityEngine.RuntimeAnimatorController runtimeAnimatorController;
        public UnityEngine.AnimationClipPair[] clips;
        public UnityEngine.AnimatorOverrideController __serializedObjectTarget;
        public string name;
    }
}
