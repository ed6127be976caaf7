/*
 * Builds a per-frame fingerprint of game state. Serializers walk objects, calling
 * PushObject/PopObject to build dotted paths through a shared StringTreeNode tree, and
 * HashAndCollect for each value. HashAndCollect records a path-to-hash entry in a FieldHashMap and
 * folds the value into a running hash. Collectors come from a static pool through GetObject, which
 * resets them, and go back through ReturnObject. Two collectors' field maps can be diffed with
 * CompareFieldHashes to find the fields that differ.
 */
using UnityEngine;
using Assets.Scripts.GameState.Serializers;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace Assets.Scripts.GameState {

	public class GameStateCollector {

		public class FieldHashMap : Dictionary<string, int> {
			/// <summary>
			/// One builder is shared by every FieldHashMap and cleared at the start of each
			/// ToString call.
			/// </summary>
			private static StringBuilder stringBuilder = new StringBuilder();

			public override string ToString() {
				stringBuilder.Length = 0;
				foreach (var kv in this) {
					stringBuilder.Append("[GUTSMP] ");
					stringBuilder.Append(kv.Key);
					stringBuilder.Append(" = ");
					stringBuilder.Append(kv.Value);
					stringBuilder.Append("\n");
				}
				return stringBuilder.ToString();
			}
		}
			
		private class StringTreeNode {

			/// <summary>
			/// Root has an empty path, and the tree is static, so every collector shares and
			/// extends the same cached nodes.
			/// </summary>
			public static StringTreeNode Root = new StringTreeNode() { children = new Dictionary<string, StringTreeNode>() };

			private Dictionary<string, StringTreeNode> children;
			private StringTreeNode parent;
			private string nodeString = string.Empty;

			/// <summary>
			/// Returns the cached child for name, or creates one whose path appends name plus a
			/// dot, or just name for a leaf; leaves have no children dictionary, so Push must not
			/// be called on a leaf.
			/// </summary>
			internal StringTreeNode Push(string name, bool leaf = false) {

				StringTreeNode child = null;
				if (children.TryGetValue(name, out child)) {
					return child;
				}
				child = new StringTreeNode() {
					parent = this,
					nodeString = this.nodeString + (leaf ? name : name + "."),
					children = leaf ? null : new Dictionary<string, StringTreeNode>()
				};
				children[name] = child;
				return child;
			}

			internal StringTreeNode Pop() {
				// Root's parent is null, so one Pop too many leaves pathTree null.
				return this.parent;
			}

			/// <summary>
			/// Example: under the node with path "p1.", MakeFullPath("life") yields "p1.life", and
			/// that leaf is cached like any other child.
			/// </summary>
			internal string MakeFullPath(string name) {
				var child = this.Push(name, true);
				return child.nodeString;
			}

		}

		#region Static methods and members

		private const int MaxDecimals = 5;

		private static BetterList<GameStateCollector> objectPool = new BetterList<GameStateCollector>();

		private static List<IClassSerializer> serializers = new List<IClassSerializer>();
		private static Dictionary<Type, int> serializerIndex = new Dictionary<Type, int>();

		/// <summary>
		/// ClassSerializer.Initialize runs before the 32 pooled collectors are built, because each
		/// constructor sizes typeLists from the serializers registered at that moment.
		/// </summary>
		static GameStateCollector() {

			ClassSerializer.Initialize();

			for (int i = 0; i < 32; i++) {
				objectPool.Add(new GameStateCollector());
			}

		}

		public static GameStateCollector GetObject() {

			if (objectPool.size > 0) {
				var obj = objectPool.Pop();
				obj.Reset();
				return obj;
			}

			return new GameStateCollector();
		}

		public static void ReturnObject(GameStateCollector obj) {
			objectPool.Add(obj); // No need to clear it (lazy reset)
		}

		public static void RegisterSerializer(Type type, IClassSerializer serializer) {
			// The index is the serializer's slot in every collector's typeLists; registering the
			// same type again points it at a new slot.
			serializerIndex[type] = serializers.Count;
			serializers.Add(serializer);
		}

		#endregion

		private int hash = 17;
		private FieldHashMap hashMap = new FieldHashMap();
		private HashSet<object> collectedObjects = new HashSet<object>();
		/// <summary>
		/// Reset does not clear this, so data lists survive pool reuse.
		/// </summary>
		private object[] typeLists;
		private StringTreeNode pathTree;
		private FrameInput currentInput1;
		private FrameInput currentInput2;
		private FrameInput prevInput1;
		private FrameInput prevInput2;

		private GameStateCollector() {
			typeLists = new object[serializers.Count];
			Reset();
		}
			
		public FieldHashMap HashMap {
			get { return hashMap; }
		}

		private void Reset() {
			hash = 17;
			collectedObjects.Clear();
			hashMap.Clear();
			// Goes back to the shared root so paths start fresh.
			pathTree = StringTreeNode.Root;
		}

		public void StoreInputs(UFE ufe) {
			currentInput1 = new FrameInput(ufe.GetPlayer1Controller().inputs);
			currentInput2 = new FrameInput(ufe.GetPlayer2Controller().inputs);
			prevInput1 = new FrameInput(ufe.GetPlayer1Controller().previousInputs);
			prevInput2 = new FrameInput(ufe.GetPlayer2Controller().previousInputs);
			FrameLog.LogFormat(LogType.Log, "prevInput1 " + prevInput1);
			FrameLog.LogFormat(LogType.Log, "currentInput1 " + currentInput1);
			FrameLog.LogFormat(LogType.Log, "prevInput2 " + prevInput2);
			FrameLog.LogFormat(LogType.Log, "currentInput2 " + currentInput2);
		}

		public void PushObject(string name, object obj) {
			collectedObjects.Add(obj);
			// Must be matched by PopObject, or later paths stay nested under this name.
			pathTree = pathTree.Push(name);
		}

		public void PopObject() {
			pathTree = pathTree.Pop();
		}

		public bool WasObjectCollected(object obj) {
			return collectedObjects.Contains(obj);
		}

		public T HashAndCollect<T>(string name, T value) where T : struct {
			var path = pathTree.MakeFullPath(name);
			var fieldHash = value.GetHashCode();
			// Add throws if the same path is collected twice before a Reset.
			hashMap.Add(path, fieldHash);
			// The fold depends on order: with fields hashing to 5 then 7, 17*23+5=396, then
			// 396*23+7=9115; overflow wraps under C#'s default unchecked arithmetic.
			hash = hash * 23 + fieldHash;
			return value;
		}

		public Single FuzzyHashAndCollect(string name, Single value) {
			// The value passes through FloatTrimmer.Trim with MaxDecimals before hashing, and the
			// caller gets the trimmed value back.
			return this.HashAndCollect(name, FloatTrimmer.Trim(value, GameStateCollector.MaxDecimals));
		}

		public Vector3 FuzzyHashAndCollect(string name, Vector3 value) {
			return HashAndCollect(name, new Vector3(
				FloatTrimmer.Trim(value.x, GameStateCollector.MaxDecimals),
				FloatTrimmer.Trim(value.y, GameStateCollector.MaxDecimals),
				FloatTrimmer.Trim(value.z, GameStateCollector.MaxDecimals)));
		}

		public Quaternion FuzzyHashAndCollect(string name, Quaternion value) {
			return HashAndCollect(name, new Quaternion(
				FloatTrimmer.Trim(value.x, GameStateCollector.MaxDecimals),
				FloatTrimmer.Trim(value.y, GameStateCollector.MaxDecimals),
				FloatTrimmer.Trim(value.z, GameStateCollector.MaxDecimals),
				FloatTrimmer.Trim(value.w, GameStateCollector.MaxDecimals)));
		}

		public void HashAndCollectArray<T>(string name, ref T[] targetArray, List<T> sourceList) where T : struct {
			if (sourceList != null) {
				int numElements = sourceList.Count;
				for (int i = 0; i < numElements; ++i) {
					// Each element is collected under name plus its index, e.g. "hits0", "hits1".
					this.HashAndCollect(name + i, sourceList[i]);
				}
			}
		}

		public void HashAndCollectArray<T>(string name, ref T[] targetArray, T[] sourceList) where T : struct {
			if (sourceList != null) {
				int numElements = sourceList.Length;
				for (int i = 0; i < numElements; ++i) {
					this.HashAndCollect(name + i, sourceList[i]);
				}
			}
		}

		public void CollectArray<T>(string name, ref T[] targetArray, List<T> sourceList) {
		}

		public void CollectArray<T>(string name, ref T[] targetArray, T[] sourceList) {
		}

		public object GetDataList(Type type) {
			// Throws KeyNotFoundException for a type that was never registered; the list is built
			// once per collector, on first request.
			int index = serializerIndex[type];
			if (typeLists[index] == null)
				typeLists[index] = serializers[index].NewDataList();
			return typeLists[index];
		}

		public override int GetHashCode() {
			return this.hash;
		}

		public void CompareFieldHashes(FieldHashMap otherHashes, out FieldHashMap leftHashes, out FieldHashMap rightHashes) {
			leftHashes = new FieldHashMap();
			foreach (var kv in this.hashMap) {
				int hash;
				// Left gets entries of this map that are missing from or differ in otherHashes;
				// right gets the reverse, so a field changed on both sides appears in both, each
				// with its own side's value.
				if (!otherHashes.TryGetValue(kv.Key, out hash) || hash != kv.Value) {
					leftHashes[kv.Key] = kv.Value;
				}
			}
			rightHashes = new FieldHashMap();
			foreach (var kv in otherHashes) {
				int hash;
				if (!this.hashMap.TryGetValue(kv.Key, out hash) || hash != kv.Value) {
					rightHashes[kv.Key] = kv.Value;
				}

			}

		}
	}
}
