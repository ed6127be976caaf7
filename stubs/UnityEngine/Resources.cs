// Stand-in for Unity's Resources: loads data assets from <base>/Resources/<path>.json (see AssetReader);
// art that is not there is a blank placeholder of the asked type.
using System;

namespace UnityEngine
{
	public static class Resources
	{
		public static Object Load(string path) { return AssetReader.Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return (T)AssetReader.Load(path, typeof(T)); }

		public static ResourceRequest LoadAsync(string path, Type type)
		{
			var request = new ResourceRequest();
			request.loaded = AssetReader.Load(path, type);
			request.Complete();
			return request;
		}

		public static AsyncOperation UnloadUnusedAssets()
		{
			var op = new AsyncOperation();
			op.Complete();
			return op;
		}
	}
}
