/*
 * Copies an AnimationClipPair's original and override clips into its serialized record as plain
 * references, without passing them through the collector or ClassSerializer.
 */
using UnityEngine;
using UnityEngine.Scripting;

namespace Assets.Scripts.GameState.Serializers
{
	[Preserve]
	public class ClassSerializerUnityEngineAnimationClipPair : PublicClassSerializer<AnimationClipPair, SerializedDataUnityEngineAnimationClipPair, ClassSerializerUnityEngineAnimationClipPair>
	{
		protected override void Serialize(AnimationClipPair obj, ref SerializedDataUnityEngineAnimationClipPair data, GameStateCollector collector)
		{
			data.originalClip = obj.originalClip;
			data.overrideClip = obj.overrideClip;
		}
	}
}
