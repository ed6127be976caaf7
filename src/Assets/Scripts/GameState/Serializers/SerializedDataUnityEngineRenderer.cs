/*
 * Pairs a Renderer reference with a single enabled flag.
 */
namespace Assets.Scripts.GameState.Serializers
{
    public struct SerializedDataUnityEngineRenderer
    {
        public UnityEngine.Renderer __serializedObjectTarget;
        public bool enabled;
    }
}
