/*
 * Holds HeadLookScript values field for field, with no methods. The three Vector3 fields are
 * copied by value on assignment, while segments, nonAffectedJoints and the Unity object fields
 * remain shared references.
 */
namespace Assets.Scripts.GameState.Serializers
{
    public struct SerializedDataHeadLookScript
    {
        public UnityEngine.Vector3 headLookVector;
        public UnityEngine.Vector3 headUpVector;
        public UnityEngine.Vector3 target;
        public float effect;
        public bool overrideAnimation;
        public UnityEngine.Transform rootNode;
        public BendingSegment[] segments;
        public NonAffectedJoints[] nonAffectedJoints;
        public UnityEngine.Transform transform;
        public UnityEngine.GameObject gameObject;
        public HeadLookScript __serializedObjectTarget;
        public bool useGUILayout;
        public bool enabled;
        public bool isActiveAndEnabled;
        public string name;
    }
}
