// Stand-in for the UnityStandardAssets.Characters.FirstPerson namespace, which src only imports: this placeholder makes it exist.
namespace UnityStandardAssets.Characters.FirstPerson
{
	internal class FirstPersonNamespace
	{
	}
}
