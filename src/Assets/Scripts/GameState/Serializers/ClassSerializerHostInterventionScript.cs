using UnityEngine;
using Assets.Scripts.GameState;
using Assets.Scripts.GameState.Serializers;
using UnityEngine.Scripting;
using System.Xml.Serialization;

namespace Assets.Scripts.GameState.Serializers
{
	[Preserve]
	public partial class ClassSerializerHostInterventionScript
		: PrivateClassSerializer<HostInterventionScript, SerializedDataHostInterventionScript, ClassSerializerHostInterventionScript>
	{

	}
}
