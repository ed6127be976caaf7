using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;

namespace Assets.Scripts.GameState {
	[System.CodeDom.Compiler.GeneratedCode ("Microsoft.VisualStudio.TextTemplating", "15.0.0.0")]
	public class GenClassSerializerPrivate : GenClassSerializerPrivateBase, IGenClassSerializer {
		private string _targetClassNameField;
		private List<MemberInfo> _valueMembersField;
		private List<MemberInfo> _arrayValueMembersField;
		private List<MemberInfo> _objectMembersField;
		private List<MemberInfo> _arrayObjectMembersField;
		private Func<MemberInfo, Type> _GetMemberTypeField;
		private Func<MemberInfo, string> _GetMemberTypeNameField;
		private Func<MemberInfo, bool> _IsFieldReferenceTypeField;

		public GenClassSerializerPrivate (string targetClassName, ClassSerializerGenerator.MemberLists members, GameStateSerializationBuilder builder) {
			_targetClassNameField = targetClassName.Replace (".", string.Empty);
			_valueMembersField = members.ValueMembers;
			_arrayValueMembersField = members.ArrayValueMembers;
			_objectMembersField = members.ObjectMembers;
			_arrayObjectMembersField = members.ArrayObjectMembers;
			_GetMemberTypeField = GameStateSerializationBuilder.GetMemberType;
			_GetMemberTypeNameField = memberInfo => {
				Type memberType = GameStateSerializationBuilder.GetMemberType (memberInfo);
				if (memberType.IsArray) {
					memberType = memberType.GetElementType ();
				} else if (memberType.IsGenericType) {
					memberType = memberType.GetGenericArguments () [0];
				}
				return TypeNameExtension.TypeNameExtensionClass.CSharpName (memberType);
			};
			_IsFieldReferenceTypeField = builder.IsFieldReferenceType;
		}

		private void WriteValue (object value) {
			Write (ToStringHelper.ToStringWithCulture (value));
		}

		private void WriteFieldDeclarations (List<MemberInfo> members, string typeSuffix) {
			foreach (MemberInfo member in members) {
				Write ("        public ");
				WriteValue (GetMemberTypeName (member));
				Write (typeSuffix + " ");
				WriteValue (member.Name);
				Write (";\r\n");
			}
		}

		private void WriteCall (string prefix, MemberInfo member, string middle, string source, string suffix) {
			Write (prefix);
			WriteValue (member.Name);
			Write (middle);
			WriteValue (member.Name);
			Write (source);
			WriteValue (member.Name);
			Write (suffix);
		}

		public virtual string TransformText () {
			Write ("\r\n\r\nusing Assets.Scripts.GameState;\r\nusing Assets.Scripts.GameState.Serializers;\r\nusing UnityEngine.Scripting;\r\n\r\nnamespace Assets.Scripts.GameState.Serializers\r\n{\r\n    public struct SerializedData");
			WriteValue (targetClassName);
			Write ("\r\n    {\r\n        public ");
			WriteValue (targetClassName);
			Write (" __serializedObjectTarget;\r\n\r\n        // Value types and references\r\n");
			WriteFieldDeclarations (valueMembers, string.Empty);

			Write ("\r\n        // Arrays of value types or references\r\n");
			WriteFieldDeclarations (arrayValueMembers, "[]");

			Write ("\r\n        // Objects\r\n");
			WriteFieldDeclarations (objectMembers, string.Empty);

			Write ("\r\n        // Array of objects\r\n");
			WriteFieldDeclarations (arrayObjectMembers, "[]");

			Write ("        \r\n    }\r\n\r\n    [Preserve]\r\n    public class ClassSerializer");
			WriteValue (targetClassName);
			Write (" : PrivateClassSerializer<");
			WriteValue (targetClassName);
			Write (", SerializedData");
			WriteValue (targetClassName);
			Write (", ClassSerializer");
			WriteValue (targetClassName);
			Write (">\r\n    {   \r\n    }\r\n}\r\n\r\npublic partial class ");
			WriteValue (targetClassName);
			Write (" : IPrivateSerliazedClass<SerializedData");
			WriteValue (targetClassName);
			Write (">\r\n{\r\n\r\n    public void WriteClassSerializedData(ref SerializedData");
			WriteValue (targetClassName);
			Write (" data, GameStateCollector collector)\r\n    {\r\n\t\tvar obj = this;\r\n\r\n        // Value types and references\r\n");

			foreach (MemberInfo member in valueMembers) {
				if (IsFieldReferenceType (member)) {
					Write ("        data.");
					WriteValue (member.Name);
					Write (" = this.");
					WriteValue (member.Name);
					Write (";\r\n");
				} else {
					WriteCall ("\t\tdata.", member, " = collector.HashAndCollect(\"", "\", this.", ");\r\n");
				}
			}

			Write ("\r\n\r\n        // Arrays of value types or references\r\n");
			foreach (MemberInfo member in arrayValueMembers) {
				string method = IsFieldReferenceType (member) ? "CollectArray" : "HashAndCollectArray";
				WriteCall ("\t\tcollector." + method + "(\"", member, "\", ref data.", ", obj.", ");\r\n");
			}

			Write ("\r\n\r\n        // Objects\r\n");
			foreach (MemberInfo member in objectMembers) {
				WriteCall ("\t\tdata.", member, " = ClassSerializer.Serialize(\"", "\", this.", ", collector);\r\n");
			}

			Write ("\r\n\r\n        // Array of objects        \r\n");
			foreach (MemberInfo member in arrayObjectMembers) {
				WriteCall ("\t\tClassSerializer.SerializeArray(\"", member, "\", ref data.", ", this.", ", collector);\r\n");
			}

			Write ("\r\n    }\r\n}\r\n");
			return GenerationEnvironment.ToString ();
		}

		private string targetClassName {
			get { return _targetClassNameField; }
		}

		private List<MemberInfo> valueMembers {
			get { return _valueMembersField; }
		}

		private List<MemberInfo> arrayValueMembers {
			get { return _arrayValueMembersField; }
		}

		private List<MemberInfo> objectMembers {
			get { return _objectMembersField; }
		}

		private List<MemberInfo> arrayObjectMembers {
			get { return _arrayObjectMembersField; }
		}

		private Func<MemberInfo, Type> GetMemberType {
			get { return _GetMemberTypeField; }
		}

		private Func<MemberInfo, string> GetMemberTypeName {
			get { return _GetMemberTypeNameField; }
		}

		private Func<MemberInfo, bool> IsFieldReferenceType {
			get { return _IsFieldReferenceTypeField; }
		}

		private bool TryReadParameter (string name, out object value) {
			if (Session.ContainsKey (name)) {
				value = Session [name];
				return true;
			}
			value = CallContext.LogicalGetData (name);
			return value != null;
		}

		public virtual void Initialize () {
			if (Errors.HasErrors) {
				return;
			}

			object value;
			if (TryReadParameter ("targetClassName", out value)) {
				_targetClassNameField = (string)value;
			}
			if (TryReadParameter ("valueMembers", out value)) {
				_valueMembersField = (List<MemberInfo>)value;
			}
			if (TryReadParameter ("arrayValueMembers", out value)) {
				_arrayValueMembersField = (List<MemberInfo>)value;
			}
			if (TryReadParameter ("objectMembers", out value)) {
				_objectMembersField = (List<MemberInfo>)value;
			}
			if (TryReadParameter ("arrayObjectMembers", out value)) {
				_arrayObjectMembersField = (List<MemberInfo>)value;
			}
			if (TryReadParameter ("GetMemberType", out value)) {
				_GetMemberTypeField = (Func<MemberInfo, Type>)value;
			}
			if (TryReadParameter ("GetMemberTypeName", out value)) {
				_GetMemberTypeNameField = (Func<MemberInfo, string>)value;
			}
			if (TryReadParameter ("IsFieldReferenceType", out value)) {
				_IsFieldReferenceTypeField = (Func<MemberInfo, bool>)value;
			}
		}
	}
}
