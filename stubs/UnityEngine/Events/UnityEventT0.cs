// Stand-in for Unity's UnityEvent<T0>: Invoke calls its listeners with the value, in the order they were added.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public class UnityEvent<T0>
	{
		readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

		public void AddListener(UnityAction<T0> call) { listeners.Add(call); }

		public void Invoke(T0 arg0)
		{
			foreach (var call in listeners.ToArray()) call(arg0);
		}
	}
}
