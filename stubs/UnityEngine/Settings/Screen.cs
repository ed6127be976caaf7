// Stand-in for Unity's Screen: a headless display of 1920x1080 at 60 Hz that keeps the window size and mode the game sets.
namespace UnityEngine
{
	public static class Screen
	{
		static readonly int[,] modes =
		{
			{ 1280, 720 }, { 1280, 800 }, { 1366, 768 }, { 1440, 900 }, { 1600, 900 }, { 1680, 1050 },
			{ 1920, 1080 }, { 1920, 1200 }, { 2560, 1080 }, { 2560, 1440 }, { 3440, 1440 }, { 3840, 2160 }
		};

		static readonly Resolution desktop = new Resolution { width = 1920, height = 1080, refreshRate = 60 };

		public static int width { get; private set; } = desktop.width;
		public static int height { get; private set; } = desktop.height;
		public static bool fullScreen { get; set; } = true;

		// The display's modes, smallest first, as Unity lists them.
		public static Resolution[] resolutions
		{
			get
			{
				Resolution[] list = new Resolution[modes.GetLength(0)];
				for (int i = 0; i < list.Length; i++)
					list[i] = new Resolution { width = modes[i, 0], height = modes[i, 1], refreshRate = desktop.refreshRate };
				return list;
			}
		}

		// In a window this is the desktop's mode; in full screen it is the mode the game set.
		public static Resolution currentResolution
		{
			get { return fullScreen ? new Resolution { width = width, height = height, refreshRate = desktop.refreshRate } : desktop; }
		}

		// A new start of the engine (EngineLoop.Reset) opens on the desktop's mode again.
		internal static void Reset()
		{
			SetResolution(desktop.width, desktop.height, true);
		}

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
		}
	}
}
