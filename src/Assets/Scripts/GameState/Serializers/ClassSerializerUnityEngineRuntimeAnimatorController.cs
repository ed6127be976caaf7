/*
 * Records a RuntimeAnimatorController's name directly, and gathers its animationClips array into
 * the record with collector.CollectArray under the key "animationClips", not through
 * ClassSerializer.
 */
using UnityEngine;
using UnityEngine.Scripting;

namespace Assets.Scripts.GameState.Serializers
{
	[Preserve]
	public class ClassSerializerUnityEngineRuntimeAnimatorController : PublicClassSerializer<RuntimeAnimatorController, SerializedDataUnityEngineRuntimeAnimatorController, ClassSerializerUnityEngineRuntimeAnimatorController>
	{
		protected override void Serialize(RuntimeAnimatorController obj, ref SerializedDataUnityEngineRuntimeAnimatorController data, GameStateCollector collector)
		{
			data.name = obj.name;
			collector.CollectArray("animationClips", ref data.animationClips, obj.animationClips);
		}
	}
}
