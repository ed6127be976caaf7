// The game's serializer-generator input (missing from src): the types to generate serializers for and how each member is treated.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Assets.Scripts.GameState {
	/// <summary>
	/// TypeDatabase maps each type that gets a generated serializer to the members to serialize.
	/// GetKindFromType sorts a member type: a type with a serializer (in TypeDatabase or already
	/// registered in ClassSerializer, itself or a base type) is an Object, an array or List of such
	/// types an ObjectList, any other array or List a List, anything else a Value.
	/// IsFieldReferenceType tells the generators to copy a member (or its elements) instead of
	/// hashing it, which is the case for reference types.
	/// </summary>
	public class GameStateSerializationBuilder {
		private Dictionary<Type, List<MemberInfo>> typeDatabase = new Dictionary<Type, List<MemberInfo>> ();

		public Dictionary<Type, List<MemberInfo>> TypeDatabase {
			get { return typeDatabase; }
		}

		public static Type GetMemberType (MemberInfo memberInfo) {
			FieldInfo field = memberInfo as FieldInfo;
			if (field != null) {
				return field.FieldType;
			}
			PropertyInfo property = memberInfo as PropertyInfo;
			if (property != null) {
				return property.PropertyType;
			}
			EventInfo eventInfo = memberInfo as EventInfo;
			if (eventInfo != null) {
				return eventInfo.EventHandlerType;
			}
			return null;
		}

		public static bool IsNull (object obj) {
			return ClassSerializer.IsNull (obj);
		}

		public MemberValueKind GetKindFromType (Type type) {
			Type elementType = GetElementType (type);
			if (elementType != null) {
				return HasSerializer (elementType) ? MemberValueKind.ObjectList : MemberValueKind.List;
			}
			return HasSerializer (type) ? MemberValueKind.Object : MemberValueKind.Value;
		}

		public bool IsFieldReferenceType (MemberInfo memberInfo) {
			Type type = GetMemberType (memberInfo);
			Type elementType = GetElementType (type);
			return !(elementType ?? type).IsValueType;
		}

		private static Type GetElementType (Type type) {
			if (type.IsArray) {
				return type.GetElementType ();
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition () == typeof (List<>)) {
				return type.GetGenericArguments () [0];
			}
			return null;
		}

		private bool HasSerializer (Type type) {
			for (Type t = type; t != null && t != typeof (object); t = t.BaseType) {
				if (typeDatabase.ContainsKey (t) || ClassSerializer.Serializers.ContainsKey (t)) {
					return true;
				}
			}
			return false;
		}
	}
}
