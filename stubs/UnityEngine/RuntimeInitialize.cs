// Stand-in for Unity's [RuntimeInitializeOnLoadMethod] calls: after the first scene of a run has loaded, each static method carrying the attribute runs once.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class RuntimeInitialize
	{
		static readonly Dictionary<Assembly, List<MethodInfo>> found = new Dictionary<Assembly, List<MethodInfo>>();
		internal static bool done;

		/// <summary>
		/// Every static, parameterless method with the attribute runs here, after the first scene
		/// loads, whatever load type the attribute names; Unity runs BeforeSceneLoad methods before
		/// that scene.
		/// </summary>
		internal static void Run()
		{
			done = true;
			try { Assembly.Load("Assembly-CSharp"); } catch (Exception) { }
			string engine = typeof(RuntimeInitialize).Assembly.GetName().Name;
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (assembly.IsDynamic || Array.TrueForAll(assembly.GetReferencedAssemblies(), r => r.Name != engine)) continue;
				List<MethodInfo> methods;
				if (!found.TryGetValue(assembly, out methods)) found[assembly] = methods = Find(assembly);
				foreach (var m in methods) Lifecycle.Invoke(m, null, null);
			}
		}

		static List<MethodInfo> Find(Assembly assembly)
		{
			var methods = new List<MethodInfo>();
			Type[] types;
			try { types = assembly.GetTypes(); }
			catch (ReflectionTypeLoadException e) { types = e.Types; }
			foreach (var type in types)
			{
				if (type == null) continue;
				foreach (var m in type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.IsDefined(typeof(RuntimeInitializeOnLoadMethodAttribute), false) && m.GetParameters().Length == 0) methods.Add(m);
			}
			return methods;
		}
	}
}
