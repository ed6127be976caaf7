// Stand-in for InControl's InControlManager: the MonoBehaviour that updates InputManager each frame and ends it when destroyed; useFixedUpdate is kept as set (actions here read their bindings per frame either way).
using UnityEngine;

namespace InControl
{
	public class InControlManager : MonoBehaviour
	{
		public bool useFixedUpdate;

		protected void Update()
		{
			InputManager.Update();
		}

		protected void OnDestroy()
		{
			InputManager.Reset();
		}
	}
}
