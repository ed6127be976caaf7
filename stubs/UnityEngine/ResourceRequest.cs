// Stand-in for Unity's ResourceRequest: an AsyncOperation whose asset is the loaded resource.
namespace UnityEngine
{
	public class ResourceRequest : AsyncOperation
	{
		internal Object loaded;
		public Object asset { get { return loaded; } }
	}
}
