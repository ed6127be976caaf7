// The game's generated serializer for UFE (missing from src): the fight engine writes its synchronized state (frame
// counter, both fighters, both action queues) into each frame's state and hash.
using Assets.Scripts.GameState.Serializers;
using UnityEngine.Scripting;

namespace Assets.Scripts.GameState.Serializers
{
	[Preserve]
	public class ClassSerializerUFE : PrivateClassSerializer<UFE, SerializedDataUFE, ClassSerializerUFE>
	{
		public ClassSerializerUFE()
		{
		}
	}
}
