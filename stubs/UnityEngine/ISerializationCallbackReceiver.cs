// Stand-in for Unity's ISerializationCallbackReceiver: AssetReader calls OnAfterDeserialize after reading an asset.
namespace UnityEngine
{
	public interface ISerializationCallbackReceiver
	{
		void OnAfterDeserialize();
	}
}
