/*
 * Holds the local position, rotation and scale as value types beside a Transform reference, so the
 * three values copy with the struct.
 */
namespace Assets.Scripts.GameState.Serializers
{
    public struct SerializedDataUnityEngineTransform
    {
        public UnityEngine.Vector3 localPosition;
        public UnityEngine.Quaternion localRotation;
        public UnityEngine.Vector3 localScale;
        public UnityEngine.Transform __serializedObjectTarget;
    }
}
