/*
 * Generic base for per-class serializers. Its static constructor creates one ChildClass instance
 * and registers it with ClassSerializer under ObjClass. NewDataList hands out an empty BetterList
 * of DataClass records.
 */
using System;
using Assets.Scripts.GameState;
using UnityEngine;

namespace Assets.Scripts.GameState {
	public abstract class BaseClassSerializer<ObjClass, DataClass, ChildClass> : IClassSerializer
		where ObjClass : class
		where DataClass : struct
		where ChildClass : class, IClassSerializer, new() {
		static ChildClass serializer = new ChildClass ();
		static Type type = typeof (ObjClass);

		static string storeDataProfile = typeof (ObjClass).Name + ".StoreData";
		static string newdataListProfile = typeof (ObjClass).Name + ".NewDataList";

		static BaseClassSerializer () {
			Debug.LogFormat ("Registering serializer {0} for {1}", serializer, type);

			// This runs only when the closed generic type is first touched, since that is when the
			// runtime runs a static constructor; until then ObjClass has no registered serializer.
			ClassSerializer.RegisterSerializer (typeof (ObjClass), serializer);
		}

		public abstract void Serialize (object obj, GameStateCollector collector);

		public object NewDataList () {
			BetterList<DataClass> list = new BetterList<DataClass> ();
			return list;
		}

		protected void StoreData (ref DataClass data, GameStateCollector collector) {
		}
	}
}
