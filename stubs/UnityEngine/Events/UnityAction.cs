// Stand-in for Unity's UnityAction delegates: the listeners a UnityEvent calls.
namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);
}
