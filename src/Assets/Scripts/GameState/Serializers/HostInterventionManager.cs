/*
 * Records a HostInterventionManager into a SerializedDataHostInterventionManager for game-state
 * collection. The empty serializer class plugs the manager type, its data type and itself into the
 * generic PrivateClassSerializer. The manager fills the record in WriteClassSerializedData. The
 * Behaviour flags pass through collector.HashAndCollect under string keys. Transform and
 * GameObject go through ClassSerializer.Serialize, and the three intervention arrays through
 * ClassSerializer.SerializeArray.
 */
using UnityEngine;
using Assets.Scripts.GameState;
using Assets.Scripts.GameState.Serializers;
using UnityEngine.Scripting;
using System.Xml.Serialization;

namespace Assets.Scripts.GameState.Serializers
{
	[Preserve]
	public partial class ClassSerializerHostInterventionManager
		: PrivateClassSerializer<HostInterventionManager, SerializedDataHostInterventionManager, ClassSerializerHostInterventionManager>
	{

	}
}

public partial class HostInterventionManager
	: MonoBehaviour
	, IPrivateSerliazedClass<SerializedDataHostInterventionManager>
{
	public void WriteClassSerializedData(
			ref SerializedDataHostInterventionManager data,
			GameStateCollector collector)
	{
		// The event's current delegate is copied straight into the record, with no key and no
		// hashing.
		data.OnSetup = this.OnSetup;
			data.useGUILayout = collector.HashAndCollect<bool>("useGUILayout", base.useGUILayout);

				data.enabled = collector.HashAndCollect<bool>("enabled", base.enabled);

				data.isActiveAndEnabled = collector.HashAndCollect<bool>("isActiveAndEnabled", base.isActiveAndEnabled);

				// The name is stored as is, without going through the collector.
				data.name = base.name;

				data.transform = ClassSerializer.Serialize<Transform>("transform", base.transform, collector);

				data.gameObject = ClassSerializer.Serialize<GameObject>("gameObject", base.gameObject, collector);

					// The data field is passed by ref, so SerializeArray writes into the record
					// itself.
					ClassSerializer.SerializeArray<HostInterventionScript>("easyInterventions"
					,ref data.easyInterventions
					, this.easyInterventions
					,collector);

					ClassSerializer.SerializeArray<HostInterventionScript>("mediumInterventions"
					,ref data.mediumInterventions
					, this.mediumInterventions
					,collector);

					ClassSerializer.SerializeArray<HostInterventionScript>("hardInterventions"
					,ref data.hardInterventions
					, this.hardInterventions
					,collector);
	}
}
