// The game's serializer base for types of other assemblies (missing from src): the subclass reads the public members.
namespace Assets.Scripts.GameState {
	/// <summary>
	/// Each capture fills a fresh DataClass through the subclass's Serialize, which hashes the
	/// public members through the collector, and then hands it to StoreData.
	/// </summary>
	public abstract class PublicClassSerializer<ObjClass, DataClass, ChildClass> : BaseClassSerializer<ObjClass, DataClass, ChildClass>
		where ObjClass : class
		where DataClass : struct
		where ChildClass : class, IClassSerializer, new() {

		public override void Serialize (object obj, GameStateCollector collector) {
			DataClass data = default (DataClass);
			Serialize ((ObjClass)obj, ref data, collector);
			StoreData (ref data, collector);
		}

		protected abstract void Serialize (ObjClass obj, ref DataClass data, GameStateCollector collector);
	}
}
