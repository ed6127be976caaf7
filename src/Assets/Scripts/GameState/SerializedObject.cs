// The game's serialized-object record (missing from src): one object of a state snapshot, compared by value.
using System;

namespace Assets.Scripts.GameState {
	/// <summary>
	/// The type of the object and the values of its members. Two records are equal when the type
	/// matches and every member is equal (SerializedMember.Equals); the hash combines the members'
	/// hashes the same way SerializedMember does for lists.
	/// </summary>
	public class SerializedObject : IEquatable<SerializedObject> {
		public Type Type;
		public SerializedMember[] Members;

		public bool Equals (SerializedObject other) {
			if (ReferenceEquals (other, null)) {
				return false;
			}
			if (ReferenceEquals (this, other)) {
				return true;
			}
			if (Type != other.Type || (Members == null) != (other.Members == null)) {
				return false;
			}
			if (Members == null) {
				return true;
			}
			if (Members.Length != other.Members.Length) {
				return false;
			}
			for (int i = 0; i < Members.Length; i++) {
				if (!Members [i].Equals (other.Members [i])) {
					return false;
				}
			}
			return true;
		}

		public override bool Equals (object obj) {
			return Equals (obj as SerializedObject);
		}

		public override int GetHashCode () {
			int hash = 17;
			if (Members != null) {
				for (int i = 0; i < Members.Length; i++) {
					hash = hash * 23 + Members [i].GetHashCode ();
				}
			}
			return hash;
		}
	}
}
