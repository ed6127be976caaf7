/*
 * Holds HurtBox shape data. The Rect, Vector2 and Vector3 fields are structs and copy with it,
 * while bodyPart, shape and the HurtBox reference are stored as they are.
 */
namespace Assets.Scripts.GameState.Serializers
{
    public struct SerializedDataHurtBox
    {
        public BodyPart bodyPart;
        public UnityEngine.Rect rect;
        public HurtBox __serializedObjectTarget;
        public HitBoxShape shape;
        public bool followXBounds;
        public bool followYBounds;
        public float radius;
        public UnityEngine.Vector2 offSet;
        public bool isBlock;
        public UnityEngine.Vector3 position;
        public UnityEngine.Rect rendererBounds;
    }
}
