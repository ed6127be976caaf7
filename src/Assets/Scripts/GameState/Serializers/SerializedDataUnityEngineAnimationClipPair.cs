/*
 * Holds the original and override AnimationClip of an AnimationClipPair, together with the pair
 * object.
 */
namespace Assets.Scripts.GameState.Serializers
{
    public struct SerializedDataUnityEngineAnimationClipPair
    {
        public UnityEngine.AnimationClip originalClip;
        public UnityEngine.AnimationClip overrideClip;
        public UnityEngine.AnimationClipPair __serializedObjectTarget;
    }
}
