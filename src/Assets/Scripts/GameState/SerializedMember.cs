/*
 * Holds one reflected member's captured value in the slot that valueKind selects, and gives it
 * value equality and a matching hash so two captures can be compared member by member.
 */
using System;
using Assets.Scripts.GameState;
using System.Reflection;

namespace Assets.Scripts.GameState {
	public struct SerializedMember : IEquatable<SerializedMember> {
		public MemberInfo Info;

		public MemberValueKind valueKind;
		public object value;
		public SerializedObject objectValue;
		public object[] listValue;
		public SerializedObject[] objectListValue;

		#region IEquatable<SerializedMember>
		/// <summary>
		/// Members of different kinds are never equal; only the slot that matches valueKind is
		/// compared.
		/// </summary>
		public bool Equals(SerializedMember other) {
			if (valueKind != other.valueKind) {
				return false;
			}
			switch (valueKind) {
			case MemberValueKind.Value:
				// object.Equals handles null on either side.
				return object.Equals(value, other.value);
			case MemberValueKind.Object:
				// Uses SerializedObject's == operator.
				return objectValue == other.objectValue;
			case MemberValueKind.List:
				if (other.listValue == null || listValue.Length != other.listValue.Length) {
					return false;
				}
				for (int i = 0; i < listValue.Length; i++) {
					if (!object.Equals(listValue[i], other.listValue[i])) {
						return false;
					}
				}
				return true;
			case MemberValueKind.ObjectList:
				if (other.objectListValue == null || objectListValue.Length != other.objectListValue.Length) {
					return false;
				}
				for (int i = 0; i < objectListValue.Length; i++) {
					// Equals is called on this side's element, so that element must not be null.
					if (!objectListValue[i].Equals(other.objectListValue[i])) {
						return false;
					}
				}
				return true;
			default:
				// Any kind outside the four listed compares equal once the kinds match.
				return true;
			}
		}
		public static bool operator ==(SerializedMember a, SerializedMember b) {
			return a.Equals(b);
		}
		public static bool operator !=(SerializedMember a, SerializedMember b) {
			return !a.Equals(b);
		}
		#endregion
		public override bool Equals(object other) {
			if (other is SerializedMember) {
				return this.Equals((SerializedMember)other);
			} else {
				return false;
			}
		}
		public override int GetHashCode() {
			int hash = 0;
			switch (valueKind) {
			case MemberValueKind.Value:
				hash = GameStateSerializationBuilder.IsNull(value) ? 0 : value.GetHashCode();
				break;
			case MemberValueKind.Object:
				hash = objectValue.GetHashCode();
				break;
			case MemberValueKind.List:
				// Lists fold their non-null elements starting from 17: [3, 4] gives 17*23+3=394,
				// then 394*23+4=9066, and null elements are skipped.
				hash = 17;
				for (int i = 0; i < listValue.Length; i++) {
					if (!GameStateSerializationBuilder.IsNull(listValue[i])) {
						hash = hash * 23 + listValue[i].GetHashCode();
					}
				}
				break;
			case MemberValueKind.ObjectList:
				hash = 17;
				for (int i = 0; i < objectListValue.Length; i++) {
					if (!GameStateSerializationBuilder.IsNull(objectListValue[i])) {
						hash = hash * 23 + objectListValue[i].GetHashCode();
					}
				}
				break;
			default:
				break;
			}
			return hash;
		}
	}
}
