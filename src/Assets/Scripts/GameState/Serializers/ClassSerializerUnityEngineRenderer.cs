/*
 * Records only a Renderer's enabled flag through collector.HashAndCollect and stores the returned
 * value in the record; no other renderer state is captured.
 */
using UnityEngine;
using UnityEngine.Scripting;

namespace Assets.Scripts.GameState.Serializers
{
	[Preserve]
	public class ClassSerializerUnityEngineRenderer : PublicClassSerializer<Renderer, SerializedDataUnityEngineRenderer, ClassSerializerUnityEngineRenderer>
	{
		protected override void Serialize(Renderer obj, ref SerializedDataUnityEngineRenderer data, GameStateCollector collector)
		{
			data.enabled = collector.HashAndCollect("enabled", obj.enabled);
		}
	}
}
