/*
 * Holds a HitBox's int state and Transform reference, together with the HitBox itself.
 */
namespace Assets.Scripts.GameState.Serializers
{
    public struct SerializedDataHitBox
    {
        public int state;
        public UnityEngine.Transform position;
        public HitBox __serializedObjectTarget;
    }
}
