// Stand-in for Unity's Animator: keeps its parameters and the state it was told to play on each layer; no state machine,
// time, blending or pose.
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		static readonly Dictionary<int, string> hashNames = new Dictionary<int, string>();
		static uint[] crcTable;

		readonly Dictionary<int, float> floats = new Dictionary<int, float>();
		readonly Dictionary<int, int> ints = new Dictionary<int, int>();
		readonly Dictionary<int, bool> bools = new Dictionary<int, bool>();
		readonly Dictionary<int, int> playedStates = new Dictionary<int, int>();
		readonly HashSet<int> triggers = new HashSet<int>();
		int lastTrigger;

		public RuntimeAnimatorController runtimeAnimatorController;
		public Avatar avatar;
		public AnimatorCullingMode cullingMode;
		public bool applyRootMotion;
		public float speed = 1f;
		public Vector3 deltaPosition { get { return Vector3.zero; } }

		// Unity's StringToHash is a CRC-32 of the string; the name is remembered so states played by hash can be reported by name.
		public static int StringToHash(string name)
		{
			if (crcTable == null)
			{
				var table = new uint[256];
				for (uint n = 0; n < 256; n++)
				{
					uint c = n;
					for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
					table[n] = c;
				}
				crcTable = table;
			}
			uint crc = 0xFFFFFFFFu;
			foreach (byte b in Encoding.UTF8.GetBytes(name)) crc = crcTable[(crc ^ b) & 0xFF] ^ (crc >> 8);
			int hash = (int)(crc ^ 0xFFFFFFFFu);
			lock (hashNames) hashNames[hash] = name;
			return hash;
		}

		public void SetFloat(string name, float value) { floats[StringToHash(name)] = value; }

		public void SetInteger(string name, int value) { SetInteger(StringToHash(name), value); }
		public void SetInteger(int id, int value) { ints[id] = value; }

		public void SetBool(string name, bool value) { SetBool(StringToHash(name), value); }
		public void SetBool(int id, bool value) { bools[id] = value; }
		public bool GetBool(string name) { return GetBool(StringToHash(name)); }
		public bool GetBool(int id) { bool v; return bools.TryGetValue(id, out v) && v; }

		// No transitions consume triggers here, so a trigger stays set until ResetTrigger.
		public void SetTrigger(string name) { SetTrigger(StringToHash(name)); }
		public void SetTrigger(int id) { bools[id] = true; triggers.Add(id); lastTrigger = id; }
		public void ResetTrigger(int id) { bools[id] = false; }

		public void Play(int stateNameHash, int layer, float normalizedTime) { playedStates[Mathf.Max(layer, 0)] = stateNameHash; }

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			int hash;
			if (!playedStates.TryGetValue(layerIndex, out hash)) return new AnimatorStateInfo();
			string layerName = layerIndex == 0 ? "Base Layer" : "Layer " + layerIndex;
			return new AnimatorStateInfo { shortHash = hash, fullHash = StringToHash(layerName + "." + NameOf(hash)) };
		}

		// Unity's manual update moves the pose; there is none here.
		public void Update(float deltaTime) { }

		// Unity's StopPlayback ends recorder playback mode; there is no recorder here.
		public void StopPlayback() { }

		// For the host's screen: the last trigger set, the bools that are on and the ints, by name.
		public string hostState
		{
			get
			{
				var on = new List<string>();
				if (lastTrigger != 0 && GetBool(lastTrigger)) on.Add(NameOf(lastTrigger) + "!");
				foreach (var kv in bools) if (kv.Value && !triggers.Contains(kv.Key)) on.Add(NameOf(kv.Key));
				foreach (var kv in ints) on.Add(NameOf(kv.Key) + "=" + kv.Value);
				return string.Join(" ", on);
			}
		}

		string NameOf(int hash)
		{
			string name;
			lock (hashNames) if (hashNames.TryGetValue(hash, out name)) return name;
			if (runtimeAnimatorController != null)
				foreach (var clip in runtimeAnimatorController.animationClips)
					if (clip != null && StringToHash(clip.name) == hash) return clip.name;
			return null;
		}
	}
}
