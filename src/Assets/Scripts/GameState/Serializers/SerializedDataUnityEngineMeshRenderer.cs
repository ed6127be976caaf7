/*
 * Pairs a MeshRenderer reference with a single enabled flag.
 */
namespace Assets.Scripts.GameState.Serializers
{
    public struct SerializedDataUnityEngineMeshRenderer
    {
        public UnityEngine.MeshRenderer __serializedObjectTarget;
        public bool enabled;
    }
}
