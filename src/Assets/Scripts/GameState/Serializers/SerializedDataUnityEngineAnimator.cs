/*
 * Holds an Animator's controller, speed and enabled flag along with its Transform and GameObject.
 * The speed is a float and is copied by value.
 */
namespace Assets.Scripts.GameState.Serializers
{
    public struct SerializedDataUnityEngineAnimator
    {
        public UnityEngine.RuntimeAnimatorController runtimeAnimatorController;
        public UnityEngine.Transform transform;
        public UnityEngine.GameObject gameObject;
        public UnityEngine.Animator __serializedObjectTarget;
        public float speed;
        public bool enabled;
    }
}
