// Stand-in for Unity's LoadSceneMode: the game only replaces the loaded scenes (Single).
namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode
	{
		Single = 0
	}
}
