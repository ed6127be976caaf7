/*
 * Serializer for UsableObject; it adds no members to its PrivateClassSerializer base.
 */
using UnityEngine;
using UnityEngine.Scripting;

namespace Assets.Scripts.GameState.Serializers
{
	[Preserve]
	public class ClassSerializerUsableObject : PrivateClassSerializer<UsableObject, SerializedDataUsableObject, ClassSerializerUsableObject>{}
}
