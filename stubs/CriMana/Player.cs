// Stand-in for CRI Sofdec's CriMana.Player: no decoder; the movie files are missing art, so a movie "plays" as a blank placeholder of placeholderSeconds (at 30 frames a second) on the time its component gives it, then reports PlayEnd (or starts over when looping).
using UnityEngine;

namespace CriMana
{
	public class Player
	{
		public enum SetMode
		{
			New,
		}

		public enum Status
		{
			Stop,
			Playing,
			PlayEnd,
			Error,
		}

		public delegate Shader ShaderDispatchCallback(MovieInfo movieInfo, bool additiveMode);

		public static float placeholderSeconds = 3f;
		const uint FrameRate = 30;

		string path;
		bool loop;
		bool paused;
		float elapsed;
		bool shaderChosen;
		ShaderDispatchCallback shaderDispatch;
		Shader shader;

		public Status status { get; private set; }
		public MovieInfo movieInfo { get; private set; }
		public FrameInfo frameInfo { get; private set; }

		public bool isFrameAvailable
		{
			get { return status == Status.Playing; }
		}

		// binder: CRI's file-system binder; the game passes null (a path under StreamingAssets).
		public void SetFile(object binder, string moviePath, SetMode setMode = SetMode.New)
		{
			path = moviePath;
		}

		public void Loop(bool sw)
		{
			loop = sw;
		}

		public void SetShaderDispatchCallback(ShaderDispatchCallback callback)
		{
			shaderDispatch = callback;
		}

		public void Start()
		{
			if (string.IsNullOrEmpty(path))
			{
				Debug.LogError("[CriMana] Start without a movie file");
				status = Status.Error;
				return;
			}
			movieInfo = new MovieInfo { framerateN = FrameRate * 1000, totalFrames = (uint)Mathf.Max(1, Mathf.RoundToInt(placeholderSeconds * FrameRate)), codecType = CodecType.SofdecPrime };
			frameInfo = new FrameInfo();
			elapsed = 0;
			paused = false;
			shaderChosen = false;
			status = Status.Playing;
			Debug.Log("[CriMana] playing " + path);
		}

		public void Stop()
		{
			status = Status.Stop;
			elapsed = 0;
		}

		public void Pause(bool sw)
		{
			paused = sw;
		}

		internal void Update(float deltaTime)
		{
			if (status != Status.Playing)
				return;
			if (!shaderChosen)
			{
				shaderChosen = true;
				if (shaderDispatch != null)
					shader = shaderDispatch(movieInfo, false);
			}
			if (paused)
				return;
			float length = movieInfo.totalFrames * 1000f / movieInfo.framerateN;
			elapsed += deltaTime;
			if (elapsed >= length)
			{
				if (loop)
					elapsed %= length;
				else
				{
					elapsed = length;
					status = Status.PlayEnd;
				}
			}
			frameInfo.time = (ulong)(elapsed * movieInfo.framerateN);
		}
	}
}
