/*
 * Serializes a GameObject through its transform alone: ClassSerializer.Serialize handles the
 * transform under the key "transform", and the result fills the record's transform field.
 */
using UnityEngine;
using UnityEngine.Scripting;

namespace Assets.Scripts.GameState.Serializers
{
	[Preserve]
	public class ClassSerializerUnityEngineGameObject : PublicClassSerializer<GameObject, SerializedDataUnityEngineGameObject, ClassSerializerUnityEngineGameObject>
	{
		protected override void Serialize(GameObject obj, ref SerializedDataUnityEngineGameObject data, GameStateCollector collector)
		{
			data.transform = ClassSerializer.Serialize("transform", obj.transform, collector);
		}
	}
}
