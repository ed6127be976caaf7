// Stand-in for Unity's GUI (IMGUI): the skin in use.
namespace UnityEngine
{
	public static class GUI
	{
		static GUISkin currentSkin;

		public static GUISkin skin
		{
			get { return currentSkin ? currentSkin : (currentSkin = ScriptableObject.CreateInstance<GUISkin>()); }
			set { currentSkin = value; }
		}
	}
}
