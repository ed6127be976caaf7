/*
 * Binds MoveSetScript to SerializedDataMoveSetScript through the generic private serializer base,
 * adding no members of its own.
 */
namespace Assets.Scripts.GameState.Serializers
{
    using UnityEngine;
    using UnityEngine.Scripting;

    [Preserve]
    public class ClassSerializerMoveSetScript : PrivateClassSerializer<MoveSetScript, SerializedDataMoveSetScript, ClassSerializerMoveSetScript>
    {

    }
}
