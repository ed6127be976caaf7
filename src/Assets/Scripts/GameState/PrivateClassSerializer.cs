// The game's serializer base for the game's own types (missing from src): the object writes its own data, private members included.
namespace Assets.Scripts.GameState {
	/// <summary>
	/// Each capture fills a fresh DataClass through the object's
	/// IPrivateSerliazedClass.WriteClassSerializedData and then hands it to StoreData. An object
	/// that does not implement the interface contributes nothing.
	/// </summary>
	public abstract class PrivateClassSerializer<ObjClass, DataClass, ChildClass> : BaseClassSerializer<ObjClass, DataClass, ChildClass>
		where ObjClass : class
		where DataClass : struct
		where ChildClass : class, IClassSerializer, new() {

		public override void Serialize (object obj, GameStateCollector collector) {
			IPrivateSerliazedClass<DataClass> target = obj as IPrivateSerliazedClass<DataClass>;
			if (target == null) {
				return;
			}
			DataClass data = default (DataClass);
			target.WriteClassSerializedData (ref data, collector);
			StoreData (ref data, collector);
		}
	}
}
