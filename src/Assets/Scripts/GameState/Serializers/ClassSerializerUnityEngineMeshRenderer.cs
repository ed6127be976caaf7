/*
 * Records only a MeshRenderer's enabled flag, passing it through collector.HashAndCollect under
 * the key "enabled" and storing the returned value in the serialized record.
 */
using UnityEngine;
using UnityEngine.Scripting;

namespace Assets.Scripts.GameState.Serializers
{
	[Preserve]
	public class ClassSerializerUnityEngineMeshRenderer : PublicClassSerializer<MeshRenderer, SerializedDataUnityEngineMeshRenderer, ClassSerializerUnityEngineMeshRenderer>
	{
		protected override void Serialize(MeshRenderer obj, ref SerializedDataUnityEngineMeshRenderer data, GameStateCollector collector)
		{
			data.enabled = collector.HashAndCollect("enabled", obj.enabled);
		}
	}
}
