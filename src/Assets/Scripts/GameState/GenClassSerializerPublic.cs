using System;
using System.Reflection;
using System.Collections.Generic;
using Assets.Scripts.GameState;
using Assets.Scripts.GameState.Serializers;
using UnityEngine.Scripting;
using System.Security.Cryptography;

namespace Assets.Scripts.GameState {
	using System;
	using System.Collections.Generic;
	using System.CodeDom.Compiler;
	
	[GeneratedCodeAttribute("Microsoft.VisualStudio.TextTemplating", "15.0.0.0")]
	public class GenClassSerializerPublic : GenClassSerializerPublicBase, IGenClassSerializer
	{
		private string _targetClassNameField;
		private string _rawTargetClassNameField;
		private List<MemberInfo> _valueMembersField;
		private List<MemberInfo> _arrayValueMembersField;
		private List<MemberInfo> _objectMembersField;
		private List<MemberInfo> _arrayObjectMembersField;
		private Func<MemberInfo, Type> _GetMemberTypeField;
		private Func<MemberInfo, string> _GetMemberTypeNameField;
		private Func<MemberInfo, bool> _IsFieldReferenceTypeField;
		public virtual string TransformText()
		{
			this.Write("\r\n\r\nusing Assets.Scripts.GameState;\r\nusing Assets.Scripts.GameState.Serializers;\r\nusi" +
					"ng UnityEngine.Scripting;\r\n\r\nnamespace Assets.Scripts.GameState.Serializers\r\n{\r\n    p" +
					"ublic struct SerializedData");
			this.Write(this.ToStringHelper.ToStringWithCulture(targetClassName));
			this.Write("\r\n    {\r\n        public ");
			this.Write(this.ToStringHelper.ToStringWithCulture(rawTargetClassName));
			this.Write(" __serializedObjectTarget;\r\n\r\n        // Value types and references\r\n");
			 foreach (var valueMember in valueMembers) { 
			this.Write("        public ");
			this.Write(this.ToStringHelper.ToStringWithCulture(GetMemberTypeName(valueMember)));
			this.Write(" ");
			this.Write(this.ToStringHelper.ToStringWithCulture(valueMember.Name));
			this.Write(";\r\n");
			 } 
			this.Write("\r\n        // Arrays of value types or references\r\n");
			 foreach (var valueMember in arrayValueMembers) { 
			this.Write("        public ");
			this.Write(this.ToStringHelper.ToStringWithCulture(GetMemberTypeName(valueMember)));
			this.Write("[] ");
			this.Write(this.ToStringHelper.ToStringWithCulture(valueMember.Name));
			this.Write(";\r\n");
			 } 
			this.Write("\r\n        // Objects\r\n");
			 foreach (var objectMember in objectMembers) { 
			this.Write("        public ");
			this.Write(this.ToStringHelper.ToStringWithCulture(GetMemberTypeName(objectMember)));
			this.Write(" ");
			this.Write(this.ToStringHelper.ToStringWithCulture(objectMember.Name));
			this.Write(";\r\n");
			 } 
			this.Write("\r\n        // Array of objects\r\n");
			 foreach (var objectMember in arrayObjectMembers) { 
			this.Write("        public ");
			this.Write(this.ToStringHelper.ToStringWithCulture(GetMemberTypeName(objectMember)));
			this.Write("[] ");
			this.Write(this.ToStringHelper.ToStringWithCulture(objectMember.Name));
			this.Write(";\r\n");
			 } 
			this.Write("        \r\n    }\r\n\r\n    [Preserve]\r\n    public class ClassSerializer");
			this.Write(this.ToStringHelper.ToStringWithCulture(targetClassName));
			this.Write(" : PublicClassSerializer<");
			this.Write(this.ToStringHelper.ToStringWithCulture(rawTargetClassName));
			this.Write(", SerializedData");
			this.Write(this.ToStringHelper.ToStringWithCulture(targetClassName));
			this.Write(", ClassSerializer");
			this.Write(this.ToStringHelper.ToStringWithCulture(targetClassName));
			this.Write(">\r\n    {   \r\n        protected override void Serialize(");
			this.Write(this.ToStringHelper.ToStringWithCulture(rawTargetClassName));
			this.Write(" obj, ref SerializedData");
			this.Write(this.ToStringHelper.ToStringWithCulture(targetClassName));
			this.Write(" data, GameStateCollector collector)\r\n        {\r\n          // Value types " +
					"and references\r\n");
			 foreach (var valueMember in valueMembers) {
				if (IsFieldReferenceType(valueMember)) { 
			this.Write("        data.");
			this.Write(this.ToStringHelper.ToStringWithCulture(valueMember.Name));
			this.Write(" = obj.");
			this.Write(this.ToStringHelper.ToStringWithCulture(valueMember.Name));
			this.Write(";\r\n");
			 } else { 
			this.Write("\t\tdata.");
			this.Write(this.ToStringHelper.ToStringWithCulture(valueMember.Name));
			this.Write(" = collector.HashAndCollect(\"");
			this.Write(this.ToStringHelper.ToStringWithCulture(valueMember.Name));
			this.Write("\", obj.");
			this.Write(this.ToStringHelper.ToStringWithCulture(valueMember.Name));
			this.Write(");\r\n");
			 } } 
			this.Write("\r\n\r\n        // Arrays of value types or references\r\n");
			 foreach (var valueMember in arrayValueMembers) {
				if (IsFieldReferenceType(valueMember)) { 
			this.Write("\t\tcollector.CollectArray(\"");
			this.Write(this.ToStringHelper.ToStringWithCulture(valueMember.Name));
			this.Write("\", ref data.");
			this.Write(this.ToStringHelper.ToStringWithCulture(valueMember.Name));
			this.Write(", obj.");
			this.Write(this.ToStringHelper.ToStringWithCulture(valueMember.Name));
			this.Write(");\r\n");
			 } else { 
			this.Write("\t\tcollector.HashAndCollectArray(\"");
			this.Write(this.ToStringHelper.ToStringWithCulture(valueMember.Name));
			this.Write("\", ref data.");
			this.Write(this.ToStringHelper.ToStringWithCulture(valueMember.Name));
			this.Write(", obj.");
			this.Write(this.ToStringHelper.ToStringWithCulture(valueMember.Name));
			this.Write(");\r\n");
			 } } 
			this.Write("\r\n\r\n        // Objects\r\n");
			 foreach (var objectMember in objectMembers) { 
			this.Write("\t\tdata.");
			this.Write(this.ToStringHelper.ToStringWithCulture(objectMember.Name));
			this.Write(" = ClassSerializer.Serialize(\"");
			this.Write(this.ToStringHelper.ToStringWithCulture(objectMember.Name));
			this.Write("\", obj.");
			this.Write(this.ToStringHelper.ToStringWithCulture(objectMember.Name));
			this.Write(", collector);\r\n");
			 } 
			this.Write("\r\n\r\n        // Array of objects        \r\n");
			 foreach (var objectMember in arrayObjectMembers) { 
			this.Write("\t\tClassSerializer.SerializeArray(\"");
			this.Write(this.ToStringHelper.ToStringWithCulture(objectMember.Name));
			this.Write("\", ref data.");
			this.Write(this.ToStringHelper.ToStringWithCulture(objectMember.Name));
			this.Write(", obj.");
			this.Write(this.ToStringHelper.ToStringWithCulture(objectMember.Name));
			this.Write(", collector);\r\n");
			 } 
			this.Write("        }\r\n    }\r\n}\r\n");
			return this.GenerationEnvironment.ToString();
		}
		
		private string targetClassName
		{
			get
			{
				return this._targetClassNameField;
			}
		}
		
		private string rawTargetClassName
		{
			get
			{
				return this._rawTargetClassNameField;
			}
		}
		
		private List<MemberInfo> valueMembers
		{
			get
			{
				return this._valueMembersField;
			}
		}
		
		private List<MemberInfo> arrayValueMembers
		{
			get
			{
				return this._arrayValueMembersField;
			}
		}
		
		private List<MemberInfo> objectMembers
		{
			get
			{
				return this._objectMembersField;
			}
		}
		
		private List<MemberInfo> arrayObjectMembers
		{
			get
			{
				return this._arrayObjectMembersField;
			}
		}
		
		private Func<MemberInfo, Type> GetMemberType
		{
			get
			{
				return this._GetMemberTypeField;
			}
		}
		
		private Func<MemberInfo, string> GetMemberTypeName
		{
			get
			{
				return this._GetMemberTypeNameField;
			}
		}
		
		private Func<MemberInfo, bool> IsFieldReferenceType
		{
			get
			{
				return this._IsFieldReferenceTypeField;
			}
		}
		public virtual void Initialize()
		{
			if ((this.Errors.HasErrors == false))
			{
				bool targetClassNameValueAcquired = false;
				if (this.Session.ContainsKey("targetClassName"))
				{
					this._targetClassNameField = ((string)(this.Session["targetClassName"]));
					targetClassNameValueAcquired = true;
				}
				if ((targetClassNameValueAcquired == false))
				{
					Object data = global::System.Runtime.Remoting.Messaging.CallContext.LogicalGetData("targetClassName");
					if ((data != null))
					{
						this._targetClassNameField = ((string)(data));
					}
				}
				bool rawTargetClassNameValueAcquired = false;
				if (this.Session.ContainsKey("rawTargetClassName"))
				{
					this._rawTargetClassNameField = ((string)(this.Session["rawTargetClassName"]));
					rawTargetClassNameValueAcquired = true;
				}
				if ((rawTargetClassNameValueAcquired == false))
				{
					Object data = global::System.Runtime.Remoting.Messaging.CallContext.LogicalGetData("rawTargetClassName");
					if ((data != null))
					{
						this._rawTargetClassNameField = ((string)(data));
					}
				}
				bool valueMembersValueAcquired = false;
				if (this.Session.ContainsKey("valueMembers"))
				{
					this._valueMembersField = ((List<MemberInfo>)(this.Session["valueMembers"]));
					valueMembersValueAcquired = true;
				}
				if ((valueMembersValueAcquired == false))
				{
					Object data = global::System.Runtime.Remoting.Messaging.CallContext.LogicalGetData("valueMembers");
					if ((data != null))
					{
						this._valueMembersField = ((List<MemberInfo>)(data));
					}
				}
				bool arrayValueMembersValueAcquired = false;
				if (this.Session.ContainsKey("arrayValueMembers"))
				{
					this._arrayValueMembersField = ((List<MemberInfo>)(this.Session["arrayValueMembers"]));
					arrayValueMembersValueAcquired = true;
				}
				if ((arrayValueMembersValueAcquired == false))
				{
					Object data = global::System.Runtime.Remoting.Messaging.CallContext.LogicalGetData("arrayValueMembers");
					if ((data != null))
					{
						this._arrayValueMembersField = ((List<MemberInfo>)(data));
					}
				}
				bool objectMembersValueAcquired = false;
				if (this.Session.ContainsKey("objectMembers"))
				{
					this._objectMembersField = ((List<MemberInfo>)(this.Session["objectMembers"]));
					objectMembersValueAcquired = true;
				}
				if ((objectMembersValueAcquired == false))
				{
					Object data = global::System.Runtime.Remoting.Messaging.CallContext.LogicalGetData("objectMembers");
					if ((data != null))
					{
						this._objectMembersField = ((List<MemberInfo>)(data));
					}
				}
				bool arrayObjectMembersValueAcquired = false;
				if (this.Session.ContainsKey("arrayObjectMembers"))
				{
					this._arrayObjectMembersField = ((List<MemberInfo>)(this.Session["arrayObjectMembers"]));
					arrayObjectMembersValueAcquired = true;
				}
				if ((arrayObjectMembersValueAcquired == false))
				{
					Object data = global::System.Runtime.Remoting.Messaging.CallContext.LogicalGetData("arrayObjectMembers");
					if ((data != null))
					{
						this._arrayObjectMembersField = ((List<MemberInfo>)(data));
					}
				}
				bool GetMemberTypeValueAcquired = false;
				if (this.Session.ContainsKey("GetMemberType"))
				{
					this._GetMemberTypeField = ((Func<MemberInfo, Type>)(this.Session["GetMemberType"]));
					GetMemberTypeValueAcquired = true;
				}
				if ((GetMemberTypeValueAcquired == false))
				{
					Object data = global::System.Runtime.Remoting.Messaging.CallContext.LogicalGetData("GetMemberType");
					if ((data != null))
					{
						this._GetMemberTypeField = ((Func<MemberInfo, Type>)(data));
					}
				}
				bool GetMemberTypeNameValueAcquired = false;
				if (this.Session.ContainsKey("GetMemberTypeName"))
				{
					this._GetMemberTypeNameField = ((Func<MemberInfo, string>)(this.Session["GetMemberTypeName"]));
					GetMemberTypeNameValueAcquired = true;
				}
				if ((GetMemberTypeNameValueAcquired == false))
				{
					Object data = global::System.Runtime.Remoting.Messaging.CallContext.LogicalGetData("GetMemberTypeName");
					if ((data != null))
					{
						this._GetMemberTypeNameField = ((Func<MemberInfo, string>)(data));
					}
				}
				bool IsFieldReferenceTypeValueAcquired = false;
				if (this.Session.ContainsKey("IsFieldReferenceType"))
				{
					this._IsFieldReferenceTypeField = ((Func<MemberInfo, bool>)(this.Session["IsFieldReferenceType"]));
					IsFieldReferenceTypeValueAcquired = true;
				}
				if ((IsFieldReferenceTypeValueAcquired == false))
				{
					Object data = global::System.Runtime.Remoting.Messaging.CallContext.LogicalGetData("IsFieldReferenceType");
					if ((data != null))
					{
						this._IsFieldReferenceTypeField = ((Func<MemberInfo, bool>)(data));
					}
				}
			}
		}
		
		public GenClassSerializerPublic(string targetClassName, ClassSerializerGenerator.MemberLists members, GameStateSerializationBuilder builder)
		{
			_rawTargetClassNameField = targetClassName;
			_targetClassNameField = targetClassName.Replace(".", string.Empty);
			Predicate<MemberInfo> publicFilter = delegate(MemberInfo memberInfo) { return GameStateSerializationBuilder.GetMemberType(memberInfo).IsPublic; };
			_valueMembersField = members.ValueMembers.FindAll(publicFilter);
			_arrayValueMembersField = members.ArrayValueMembers.FindAll(publicFilter);
			_objectMembersField = members.ObjectMembers.FindAll(publicFilter);
			_arrayObjectMembersField = members.ArrayObjectMembers.FindAll(publicFilter);
			_GetMemberTypeField = GameStateSerializationBuilder.GetMemberType;
			_GetMemberTypeNameField = delegate(MemberInfo memberInfo) {
				var actualType = GameStateSerializationBuilder.GetMemberType(memberInfo);
				if (actualType.IsArray) {
					actualType = actualType.GetElementType();
				}
				else if (actualType.IsGenericType) {
					actualType = actualType.GetGenericArguments()[0];
				}
				return TypeNameExtension.TypeNameExtensionClass.CSharpName(actualType);
			};
			_IsFieldReferenceTypeField = builder.IsFieldReferenceType;
		}
	}
}
