/*
 * Writes one C# source file per type in the builder's type database. Each type's members are
 * sorted into four lists by kind, a text generator is chosen by whether the type lives in this
 * assembly, and its output is saved under Scripts/GameState/Serializers.
 */
using System.IO;
using System;
using System.Reflection;


using System.CodeDom.Compiler;
using Microsoft.CSharp;

using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.GameState {
	public static class ClassSerializerGenerator {

		public static void CreateSerializerClasses (GameStateSerializationBuilder builder) {
			foreach (var pair in builder.TypeDatabase) {
				var type = pair.Key;
				var memberList = pair.Value;

				var csname = TypeNameExtension.TypeNameExtensionClass.CSharpName (type);

				// Dots are stripped to form the file name. For example, "Foo.Bar" becomes
				// ClassSerializerFooBar.cs, and an existing file of that name is overwritten.
				string className = csname.Replace (".", string.Empty);

				MemberLists members = new MemberLists (memberList, builder);

				IGenClassSerializer generator = null;

				// The private generator emits a partial declaration of the target class. A partial
				// class can only be extended inside its own assembly, so types from other
				// assemblies get the public generator.
				if (CanSerializePrivateFields (type)) {
					generator = new GenClassSerializerPrivate (csname, members, builder);
				} else {
					generator = new GenClassSerializerPublic (csname, members, builder);
				}


				if (generator != null) {
					string save_path = Path.Combine (Application.dataPath, "Scripts/GameState/Serializers/ClassSerializer" + className + ".cs");
					var text = generator.TransformText ();
					File.WriteAllText (save_path, text);
				}
			}
		}

		static bool CanSerializePrivateFields (Type type) {
			return Assembly.GetExecutingAssembly () == type.Assembly;
		}


		/// <summary>
		/// Groups a type's members by how they must be written: plain values, arrays of values,
		/// nested objects, and arrays of objects.
		/// </summary>
		public struct MemberLists {
			public List<MemberInfo> ValueMembers;
			public List<MemberInfo> ArrayValueMembers;
			public List<MemberInfo> ObjectMembers;
			public List<MemberInfo> ArrayObjectMembers;

			public GameStateSerializationBuilder builder;

			public MemberLists (List<MemberInfo> members, GameStateSerializationBuilder builder) {
				ValueMembers = new List<MemberInfo> ();
				ArrayValueMembers = new List<MemberInfo> ();
				ObjectMembers = new List<MemberInfo> ();
				ArrayObjectMembers = new List<MemberInfo> ();
				this.builder = builder;

				foreach (var memberInfo in members) {
					var type = GameStateSerializationBuilder.GetMemberType (memberInfo);

					// A member whose kind matches none of the four cases goes into no list, so the
					// generated serializer leaves it out.
					switch (builder.GetKindFromType (type)) {
					case MemberValueKind.Value:
						ValueMembers.Add (memberInfo);
						break;
					case MemberValueKind.Object:
						ObjectMembers.Add (memberInfo);
						break;
					case MemberValueKind.List:
						ArrayValueMembers.Add (memberInfo);
						break;
					case MemberValueKind.ObjectList:
						ArrayObjectMembers.Add (memberInfo);
						break;
					default:
						break;
					}
				}
			}
		}


	}
}
