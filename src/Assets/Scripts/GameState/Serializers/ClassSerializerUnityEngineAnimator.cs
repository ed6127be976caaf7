/*
 * Writes an Animator's speed and enabled flag through collector.HashAndCollect, and passes its
 * controller, transform and game object to ClassSerializer.Serialize, storing each returned value
 * in the matching field of the record.
 */
using UnityEngine;
using UnityEngine.Scripting;

namespace Assets.Scripts.GameState.Serializers
{
	[Preserve]
	public class ClassSerializerUnityEngineAnimator : PublicClassSerializer<Animator, SerializedDataUnityEngineAnimator, ClassSerializerUnityEngineAnimator>
	{
		protected override void Serialize(Animator obj, ref SerializedDataUnityEngineAnimator data, GameStateCollector collector)
		{
			// Each key string names the field it fills.
			data.speed = collector.HashAndCollect("speed", obj.speed);
			data.enabled = collector.HashAndCollect("enabled", obj.enabled);
			data.runtimeAnimatorController = ClassSerializer.Serialize("runtimeAnimatorController", obj.runtimeAnimatorController, collector);
			data.transform = ClassSerializer.Serialize("transform", obj.transform, collector);
			data.gameObject = ClassSerializer.Serialize("gameObject", obj.gameObject, collector);
		}
	}
}
