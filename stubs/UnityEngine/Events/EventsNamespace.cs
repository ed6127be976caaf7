// Stand-in for the UnityEngine.Events namespace, which src only imports: this placeholder makes the namespace exist.
namespace UnityEngine.Events
{
	internal class EventsNamespace
	{
	}
}
