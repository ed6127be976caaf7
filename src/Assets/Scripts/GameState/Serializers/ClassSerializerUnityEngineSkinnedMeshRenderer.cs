/*
 * Records only a SkinnedMeshRenderer's enabled flag, passing it through collector.HashAndCollect
 * under the key "enabled"; bones, mesh and blend shapes are not captured.
 */
using UnityEngine;
using UnityEngine.Scripting;

namespace Assets.Scripts.GameState.Serializers
{
	[Preserve]
	public class ClassSerializerUnityEngineSkinnedMeshRenderer : PublicClassSerializer<SkinnedMeshRenderer, SerializedDataUnityEngineSkinnedMeshRenderer, ClassSerializerUnityEngineSkinnedMeshRenderer>
	{
		protected override void Serialize(SkinnedMeshRenderer obj, ref SerializedDataUnityEngineSkinnedMeshRenderer data, GameStateCollector collector)
		{
			data.enabled = collector.HashAndCollect("enabled", obj.enabled);
		}
	}
}
