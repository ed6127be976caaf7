/*
 * Keeps a table from type to serializer and uses it to walk object graphs into a
 * GameStateCollector. Serialize finds the serializer nearest to an object's runtime type and
 * brackets the call with PushObject and PopObject. SerializeArray feeds each element through
 * Serialize under an indexed field name.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Reflection;

namespace Assets.Scripts.GameState {
	public static class ClassSerializer {
		static Dictionary<System.Type, IClassSerializer> serializers = new Dictionary<System.Type, IClassSerializer> ();

		public static Dictionary<System.Type, IClassSerializer> Serializers {
			get { return serializers; }
		}

		/// <summary>
		/// The Equals(null) test also catches objects whose own Equals reports equality with null,
		/// which a plain null check misses.
		/// </summary>
		internal static bool IsNull (object obj) {
			return obj == null || obj.Equals (null);
		}

		public static void Initialize () {
			System.Type [] types = System.Reflection.Assembly.GetExecutingAssembly ().GetTypes ();
			foreach (System.Type type in types) {
				if (type.IsClass && !type.ContainsGenericParameters && typeof (IClassSerializer).IsAssignableFrom (type)) {
					Debug.Log (TypeNameExtension.TypeNameExtensionClass.CSharpName (type));
					System.Type [] baseTypes = type.BaseType.GetGenericArguments ();
					var serializer = Activator.CreateInstance (type);
				}
			}
		}

		/// <summary>
		/// A second registration for the same type replaces the first here; the same pair is also
		/// passed on to GameStateCollector.
		/// </summary>
		public static void RegisterSerializer (System.Type type, IClassSerializer serializer) {
			serializers [type] = serializer;
			GameStateCollector.RegisterSerializer (type, serializer);
		}

		static private System.Type baseType = typeof (System.Object);

		static public T Serialize<T> (string fieldName, T target, GameStateCollector collector)
		where T : class {
			// Objects the collector has already seen return at once, so shared references and
			// cycles are written only once.
			if (IsNull (target) || collector.WasObjectCollected(target)) {
				return target;
			}

			IClassSerializer serializer = null;
			// Walks from the runtime type up the base chain to System.Object, and the first match
			// wins. For example, if only Base is registered, a Derived : Base target uses Base's
			// serializer. With no match, serializer stays null and nothing is pushed.
			for (System.Type type = target.GetType (); type != baseType; type = type.BaseType) {
				if (serializers.TryGetValue (type, out serializer)) {
					break;
				}
			}

			if (serializer != null) {
				// The push and pop pair bracket Serialize so the collector knows which field path
				// the nested writes belong to.
				collector.PushObject (fieldName, target);

				serializer.Serialize (target, collector);

				collector.PopObject ();
			}

			return target;
		}

		static private Dictionary<string, BetterList<string>> indexedFieldNameCache = new Dictionary<string, BetterList<string>> ();

		static public void SerializeArray<T> (string name, ref T [] targetArray, IEnumerable<T> sourceList, GameStateCollector collector)
		where T : class {

			if (sourceList == null) {
				return;
			}


			BetterList<string> indexTable = null;

			// Names are cached per array name and grown on demand. For example, "items" with three
			// elements builds "items[0]" to "items[2]" once and reuses those strings on later
			// calls.
			if (!indexedFieldNameCache.TryGetValue (name, out indexTable)) {
				indexTable = new BetterList<string> ();
				indexedFieldNameCache [name] = indexTable;
			}

			var enumerator = sourceList.GetEnumerator ();
			int index = 0;
			while (enumerator.MoveNext ()) {
				if (index == indexTable.size) {
					indexTable.Add (name + "[" + index + "]");
				}

				T obj = Serialize (indexTable [index], enumerator.Current, collector);
				++index;
			}
		}
	}

}
