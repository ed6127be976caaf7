// Stand-in for Unity's plain enums of the core API (wrap modes, forces, spaces, flags, anchors, formats), with Unity's values.
using System;

namespace UnityEngine
{
	public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }

	public enum Space { World = 0, Self = 1 }

	[Flags]
	public enum HideFlags { DontSave = 52 }

	public enum CameraClearFlags { Skybox = 1, Depth = 3 }

	[Flags]
	public enum RigidbodyConstraints { FreezePositionZ = 8 }

	public enum TextAnchor { UpperCenter = 1 }

	public enum TextureFormat { ARGB32 = 5 }

	public enum CursorLockMode { Locked = 1 }
}
