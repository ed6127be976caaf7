/*
 * Records a Transform's local pose. Position and rotation go one float at a time through
 * collector.FuzzyHashAndCollect, and scale goes as a whole vector through
 * collector.HashAndCollect.
 */
using UnityEngine;
using UnityEngine.Scripting;

namespace Assets.Scripts.GameState.Serializers
{
	[Preserve]
	public class ClassSerializerUnityEngineTransform : PublicClassSerializer<Transform, SerializedDataUnityEngineTransform, ClassSerializerUnityEngineTransform>
	{
		protected override void Serialize(Transform obj, ref SerializedDataUnityEngineTransform data, GameStateCollector collector)
		{
			// Each component has its own key, such as "localPosition.x", and the value the
			// collector returns is written back into that component of the record.
			data.localPosition.x = collector.FuzzyHashAndCollect("localPosition.x", obj.localPosition.x);
			data.localPosition.y = collector.FuzzyHashAndCollect("localPosition.y", obj.localPosition.y);
			data.localPosition.z = collector.FuzzyHashAndCollect("localPosition.z", obj.localPosition.z);
			data.localRotation.x = collector.FuzzyHashAndCollect("localRotation.x", obj.localRotation.x);
			data.localRotation.y = collector.FuzzyHashAndCollect("localRotation.y", obj.localRotation.y);
			data.localRotation.z = collector.FuzzyHashAndCollect("localRotation.z", obj.localRotation.z);
			data.localRotation.w = collector.FuzzyHashAndCollect("localRotation.w", obj.localRotation.w);
			// Only localScale takes the plain HashAndCollect path.
			data.localScale = collector.HashAndCollect("localScale", obj.localScale);
		}
	}
}
