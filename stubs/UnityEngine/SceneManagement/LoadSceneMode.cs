// Stand-in for Unity's LoadSceneMode: replace the loaded scenes (Single) or add one (Additive).
namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode
	{
		Single = 0,
		Additive = 1
	}
}
