/*
 * Pairs a GameObject reference with a Transform reference.
 */
namespace Assets.Scripts.GameState.Serializers
{
    public struct SerializedDataUnityEngineGameObject
    {
        public UnityEngine.Transform transform;
        public UnityEngine.GameObject __serializedObjectTarget;
    }
}
