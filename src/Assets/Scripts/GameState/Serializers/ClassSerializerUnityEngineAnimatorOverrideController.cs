/*
 * Records an AnimatorOverrideController's name, gathers its animationClips array with
 * collector.CollectArray, passes its base controller to ClassSerializer, and passes its clips
 * array of AnimationClipPair elements to ClassSerializer.SerializeArray.
 */
using UnityEngine;
using UnityEngine.Scripting;

namespace Assets.Scripts.GameState.Serializers
{
	[Preserve]
	public class ClassSerializerUnityEngineAnimatorOverrideController : PublicClassSerializer<AnimatorOverrideController, SerializedDataUnityEngineAnimatorOverrideController, ClassSerializerUnityEngineAnimatorOverrideController>
	{
		protected override void Serialize(AnimatorOverrideController obj, ref SerializedDataUnityEngineAnimatorOverrideController data, GameStateCollector collector)
		{
			// The name is copied directly, outside the collector.
			data.name = obj.name;
			collector.CollectArray("animationClips", ref data.animationClips, obj.animationClips);
			data.runtimeAnimatorController = ClassSerializer.Serialize("runtimeAnimatorController", obj.runtimeAnimatorController, collector);
			ClassSerializer.SerializeArray("clips", ref data.clips, obj.clips, collector);
		}
	}
}
