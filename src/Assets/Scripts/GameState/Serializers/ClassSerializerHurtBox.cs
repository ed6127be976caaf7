/*
 * Registers the PrivateClassSerializer for HurtBox, and [Preserve] keeps Unity's code stripping
 * from removing it.
 */
using UnityEngine.Scripting;

namespace Assets.Scripts.GameState.Serializers
{
    [Preserve]
    public class ClassSerializerHurtBox : PrivateClassSerializer<HurtBox, SerializedDataHurtBox, ClassSerializerHurtBox> {}
}
