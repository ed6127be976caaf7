/*
 * Binds the generic PrivateClassSerializer to HazardsManager and its SerializedDataHazardsManager
 * record; [Preserve] keeps Unity's code stripping from removing the class.
 */
using UnityEngine.Scripting;
using Assets.Scripts.GameState.Serializers;

namespace Assets.Scripts.GameState.Serializers
{
    [Preserve]
    public class ClassSerializerHazardsManager : PrivateClassSerializer<HazardsManager, SerializedDataHazardsManager, ClassSerializerHazardsManager>
    {
        public ClassSerializerHazardsManager()
        {
        }
    }
}
