// Stand-in for Unity UI's UIBehaviour (namespace UnityEngine.EventSystems): the MonoBehaviour every UI component derives from.
namespace UnityEngine.EventSystems
{
	public abstract class UIBehaviour : MonoBehaviour
	{
	}
}
