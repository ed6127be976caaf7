/*
 * Plain value holder with one public field per piece of HazardsManager state and no behavior.
 * Assigning the struct copies the vectors, floats and flags. The arrays and Unity object fields
 * still point at the same instances, so changing an element of stageHazards or hazardIndicatorList
 * through one copy shows in every copy.
 */
namespace Assets.Scripts.GameState.Serializers
{
    public struct SerializedDataHazardsManager
    {
        /// <summary>
        /// Vector3 is a struct, so this position is a true copy, unlike the currentNearestHazard
        /// reference below.
        /// </summary>
        public UnityEngine.Vector3 currentNearestHazardPos;
        public UnityEngine.GameObject easyHazards;
        public UnityEngine.GameObject mediumHazards;
        public UnityEngine.GameObject hardHazards;
        public UnityEngine.Transform player1;
        public UnityEngine.Transform player2;
        /// <summary>
        /// This is an array reference, so a default-constructed struct leaves it null, not empty.
        /// </summary>
        public HazardScript[] stageHazards;
        public HazardScript currentNearestHazard;
        public UnityEngine.GameObject hazardIndicatorPrefab;
        public UnityEngine.Transform hazardIndicatorUIParent;
        public UnityEngine.Transform transform;
        public UnityEngine.GameObject gameObject;
        /// <summary>
        /// Holds a reference to a HazardsManager instance and is null in a default struct.
        /// </summary>
        public HazardsManager __serializedObjectTarget;
        public UnityEngine.GameObject[] hazardIndicatorList;
        public bool hazardIndicatorsActive;
        public float camLimitX_Offset;
        public float camLimitY_Offset;
        public float indicatorMinDistance;
        public float indicatorMaxDistance;
        public float arrowMinDistance;
        public float maxRadiusFromCenter;
        public bool _actualPauseState;
        public bool sawSB;
        public bool didloSB;
        public bool saw2SB;
        public bool vikingSB;
        public bool rollerCoasterSB;
        public bool hatSB;
        public bool laserSB;
        public bool sidefireSB;
        public bool sawCarSB;
        public bool sideCarSB;
        public bool shockBallSB;
        public bool useGUILayout;
        public bool enabled;
        public bool isActiveAndEnabled;
        public string name;
    }
}
