// Stand-in for Unity's Animator: keeps its parameters, layer weights and the state it was told to play, whose time runs while the
// animator is active (scaled game time) and with each Update(dt); no state machine, blending or pose.
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		struct LayerState
		{
			public string name;
			public int hash;
			public float time;
		}

		static readonly Dictionary<int, string> hashNames = new Dictionary<int, string>();
		static uint[] crcTable;

		readonly Dictionary<int, float> floats = new Dictionary<int, float>();
		readonly Dictionary<int, int> ints = new Dictionary<int, int>();
		readonly Dictionary<int, bool> bools = new Dictionary<int, bool>();
		readonly Dictionary<int, float> layerWeights = new Dictionary<int, float>();
		readonly Dictionary<int, LayerState> layers = new Dictionary<int, LayerState>();
		readonly HashSet<int> triggers = new HashSet<int>();
		int lastTrigger;
		float animatorSpeed = 1f;
		float lastSyncTime;
		bool activeAtLastSync;

		public RuntimeAnimatorController runtimeAnimatorController;
		public Avatar avatar;
		public AnimatorCullingMode cullingMode;
		public bool applyRootMotion;
		public Vector3 deltaPosition { get { return Vector3.zero; } }

		public float speed
		{
			get { return animatorSpeed; }
			set { Sync(); animatorSpeed = value; }
		}

		// Unity's StringToHash is a CRC-32 of the string; the name is remembered so states played by hash can be reported by name.
		public static int StringToHash(string name)
		{
			if (name == null) name = "";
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

		public void SetFloat(string name, float value) { SetFloat(StringToHash(name), value); }
		public void SetFloat(int id, float value) { floats[id] = value; }
		public float GetFloat(string name) { return GetFloat(StringToHash(name)); }
		public float GetFloat(int id) { float v; return floats.TryGetValue(id, out v) ? v : 0f; }

		public void SetInteger(string name, int value) { SetInteger(StringToHash(name), value); }
		public void SetInteger(int id, int value) { ints[id] = value; }
		public int GetInteger(string name) { return GetInteger(StringToHash(name)); }
		public int GetInteger(int id) { int v; return ints.TryGetValue(id, out v) ? v : 0; }

		public void SetBool(string name, bool value) { SetBool(StringToHash(name), value); }
		public void SetBool(int id, bool value) { bools[id] = value; }
		public bool GetBool(string name) { return GetBool(StringToHash(name)); }
		public bool GetBool(int id) { bool v; return bools.TryGetValue(id, out v) && v; }

		// No transitions consume triggers here, so a trigger stays set until ResetTrigger.
		public void SetTrigger(string name) { SetTrigger(StringToHash(name)); }
		public void SetTrigger(int id) { bools[id] = true; triggers.Add(id); lastTrigger = id; }
		public void ResetTrigger(string name) { ResetTrigger(StringToHash(name)); }
		public void ResetTrigger(int id) { bools[id] = false; }

		public float GetLayerWeight(int layerIndex)
		{
			float w;
			if (layerWeights.TryGetValue(layerIndex, out w)) return w;
			return layerIndex == 0 ? 1f : 0f;
		}
		public void SetLayerWeight(int layerIndex, float weight) { layerWeights[layerIndex] = weight; }

		// normalizedTime -Infinity: start from the beginning unless that state is already playing.
		public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) { Play(StringToHash(stateName), layer, normalizedTime); }
		public void Play(int stateNameHash, int layer = -1, float normalizedTime = float.NegativeInfinity)
		{
			Sync();
			bool restart = !float.IsNegativeInfinity(normalizedTime);
			Enter(stateNameHash, layer, restart ? normalizedTime * ClipLength(NameOf(stateNameHash)) : 0f, !restart);
		}

		// Without blending a cross-fade switches to the state at once.
		public void CrossFade(string stateName, float transitionDuration, int layer = -1, float normalizedTime = float.NegativeInfinity) { Play(StringToHash(stateName), layer, normalizedTime); }
		public void CrossFade(int stateNameHash, float transitionDuration, int layer = -1, float normalizedTime = float.NegativeInfinity) { Play(stateNameHash, layer, normalizedTime); }

		public void CrossFadeInFixedTime(string stateName, float transitionDuration, int layer = -1, float fixedTime = 0f) { CrossFadeInFixedTime(StringToHash(stateName), transitionDuration, layer, fixedTime); }
		public void CrossFadeInFixedTime(int stateNameHash, float transitionDuration, int layer = -1, float fixedTime = 0f)
		{
			Sync();
			Enter(stateNameHash, layer, fixedTime, false);
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			Sync();
			LayerState state;
			bool played = layers.TryGetValue(layerIndex, out state);
			float length = ClipLength(state.name);
			var clip = FindClip(state.name);
			return new AnimatorStateInfo
			{
				shortHash = state.hash,
				fullHash = played ? StringToHash(LayerName(layerIndex) + "." + state.name) : 0,
				normalized = state.time / length,
				clipLength = length,
				stateSpeed = 1f,
				looping = clip != null && clip.wrapMode == WrapMode.Loop
			};
		}

		// Advances the played states by deltaTime, scaled by speed, as Unity's manual update does.
		public void Update(float deltaTime)
		{
			Sync();
			Advance(deltaTime * animatorSpeed);
		}

		// Unity's StopPlayback ends recorder playback mode; there is no recorder here.
		public void StopPlayback() { }

		void Enter(int hash, int layer, float time, bool keepIfPlaying)
		{
			if (layer < 0) layer = 0;
			LayerState state;
			if (keepIfPlaying && layers.TryGetValue(layer, out state) && state.hash == hash) return;
			layers[layer] = new LayerState { hash = hash, name = NameOf(hash), time = time };
		}

		void Advance(float seconds)
		{
			foreach (int layer in new List<int>(layers.Keys))
			{
				var state = layers[layer];
				state.time += seconds;
				layers[layer] = state;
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

		// For the host's screen: the last trigger set and the bools that are on, by name.
		public string hostState
		{
			get
			{
				var on = new List<string>();
				if (lastTrigger != 0 && GetBool(lastTrigger)) on.Add(NameOf(lastTrigger) + "!");
				foreach (var kv in bools) if (kv.Value && !triggers.Contains(kv.Key)) on.Add(NameOf(kv.Key));
				return string.Join(" ", on);
			}
		}

		static string LayerName(int layer) { return layer == 0 ? "Base Layer" : "Layer " + layer; }

		AnimationClip FindClip(string name)
		{
			if (name == null || runtimeAnimatorController == null) return null;
			foreach (var clip in runtimeAnimatorController.animationClips)
				if (clip != null && clip.name == name) return clip;
			return null;
		}

		float ClipLength(string name)
		{
			var clip = FindClip(name);
			return clip != null && clip.length > 0f ? clip.length : 1f;
		}

		// While the animator is active its states follow scaled game time, as Unity's per-frame update does. The engine does
		// not tell a non-script Behaviour when it is enabled or disabled, so the time since the last call to this animator
		// counts as active if it was active at that call.
		void Sync()
		{
			float now = Time.time;
			if (activeAtLastSync && now > lastSyncTime) Advance((now - lastSyncTime) * animatorSpeed);
			lastSyncTime = now;
			activeAtLastSync = isActiveAndEnabled;
		}
	}
}
