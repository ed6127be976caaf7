/*
 * Holds PullIn settings: an int speed, forceStand, two BodyPart values, targetDistance, and a
 * Vector3 position copied by value.
 */
namespace Assets.Scripts.GameState.Serializers
{
    public struct SerializedDataPullIn
    {
        public int speed;
        public bool forceStand;
        public BodyPart characterBodyPart;
        public BodyPart enemyBodyPart;
        public float targetDistance;
        public UnityEngine.Vector3 position;
        public PullIn __serializedObjectTarget;
    }
}
