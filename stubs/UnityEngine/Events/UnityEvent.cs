// Stand-in for Unity's UnityEvent: Invoke calls its listeners in the order they were added.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call) { listeners.Add(call); }

		public void Invoke()
		{
			foreach (var call in listeners.ToArray()) call();
		}
	}
}
