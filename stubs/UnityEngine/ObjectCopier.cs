// Stand-in for Unity's Instantiate: copies an object (a GameObject with its components and children, a
// ScriptableObject, or an asset) through the fields Unity serializes, remapping references into the copy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace UnityEngine
{
	internal static class ObjectCopier
	{
		const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();
		static readonly Assembly engine = typeof(Object).Assembly;

		// The fields Unity would serialize on this type and its bases (public or [SerializeField], not static,
		// readonly, [NonSerialized] or of a type Unity cannot serialize). Engine stand-in types keep all their fields.
		internal static FieldInfo[] SerializedFields(Type type)
		{
			FieldInfo[] result;
			if (fieldCache.TryGetValue(type, out result)) return result;
			var list = new List<FieldInfo>();
			for (var t = type; t != null && t != typeof(object) && t != typeof(Object) && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject); t = t.BaseType)
			{
				foreach (var f in t.GetFields(Flags))
				{
					if (f.IsLiteral || f.Name.IndexOf('<') >= 0 && t.Assembly != engine) continue;
					if (t.Assembly == engine) { list.Add(f); continue; }
					if (f.IsInitOnly || f.IsNotSerialized) continue;
					if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) continue;
					if (!CanSerialize(f.FieldType)) continue;
					list.Add(f);
				}
			}
			result = list.ToArray();
			fieldCache[type] = result;
			return result;
		}

		static bool CanSerialize(Type t)
		{
			if (t.IsArray) return t.GetArrayRank() == 1 && CanSerializeElement(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return CanSerializeElement(t.GetGenericArguments()[0]);
			return CanSerializeElement(t);
		}

		static bool CanSerializeElement(Type t)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsArray || typeof(Delegate).IsAssignableFrom(t) || t.IsInterface || t.IsAbstract || t.IsGenericType) return false;
			if (t.Assembly == engine) return t.IsValueType || t.IsSerializable;
			return t.IsSerializable;
		}

		internal static Object Copy(Object original, Transform parent, bool worldStays)
		{
			if (original is GameObject || original is Component)
				return CopyTree(original, parent, worldStays, false, Vector3.zero, Quaternion.identity);
			return CopyAsset(original);
		}

		internal static Object Copy(Object original, Transform parent, Vector3 position, Quaternion rotation)
		{
			if (original is GameObject || original is Component)
				return CopyTree(original, parent, false, true, position, rotation);
			return CopyAsset(original);
		}

		static Object CopyAsset(Object original)
		{
			Object copy;
			var so = original as ScriptableObject;
			if (so != null)
			{
				copy = ScriptableObject.NewUnawakened(original.GetType());
				CopyFields(original, copy, new Dictionary<object, object>(), 0);
			}
			else
			{
				copy = original.CloneRaw();
				CopyFields(original, copy, new Dictionary<object, object>(), 0);
			}
			copy.objName = original.name + "(Clone)";
			if (so != null) Lifecycle.AwakenAsset((ScriptableObject)copy);
			return copy;
		}

		static Object CopyTree(Object original, Transform parent, bool worldStays, bool placed, Vector3 position, Quaternion rotation)
		{
			var srcComponent = original as Component;
			var srcRoot = srcComponent != null ? srcComponent.gameObject : (GameObject)original;
			var map = new Dictionary<object, object>();
			var pairs = new List<KeyValuePair<Component, Component>>();
			var root = Build(srcRoot, map, pairs);
			root.building = true;
			root.objName = srcRoot.name + "(Clone)";
			foreach (var p in pairs) CopyFields(p.Key, p.Value, map, 0);
			foreach (var p in pairs)
			{
				var b = p.Key as Behaviour;
				if (b != null) ((Behaviour)p.Value).enabledFlag = b.enabledFlag;
			}
			var tr = root.transform;
			if (parent != null)
			{
				Lifecycle.suspended++;
				try { tr.SetParent(parent, false); }
				finally { Lifecycle.suspended--; }
				// When worldStays is true only world position and rotation are restored; Unity
				// also keeps the world scale, whereas here the copy keeps the original's local
				// scale under the new parent.
				if (worldStays)
				{
					tr.position = srcRoot.transform.position;
					tr.rotation = srcRoot.transform.rotation;
				}
			}
			if (placed)
			{
				tr.position = position;
				tr.rotation = rotation;
			}
			root.building = false;
			Lifecycle.AwakenTree(root);
			return (Object)map[original];
		}

		static GameObject Build(GameObject src, Dictionary<object, object> map, List<KeyValuePair<Component, Component>> pairs)
		{
			var g = new GameObject(src.name, false);
			g.building = true;
			g.activeFlag = src.activeFlag;
			g.tag = src.tag;
			g.layer = src.layer;
			g.isStatic = src.isStatic;
			var st = src.transform;
			g.transform.localPosition = st.localPosition;
			g.transform.localRotation = st.localRotation;
			g.transform.localScale = st.localScale;
			map[src] = g;
			map[st] = g.transform;
			foreach (var c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				var copy = (Component)Activator.CreateInstance(c.GetType(), true);
				copy.go = g;
				g.components.Add(copy);
				EngineLoop.RegisterComponent(copy);
				map[c] = copy;
				pairs.Add(new KeyValuePair<Component, Component>(c, copy));
			}
			foreach (var child in st.children)
			{
				var cg = Build(child.gameObject, map, pairs);
				cg.transform.parentTr = g.transform;
				g.transform.children.Add(cg.transform);
			}
			g.building = false;
			return g;
		}

		static void CopyFields(object src, object dst, Dictionary<object, object> map, int depth)
		{
			foreach (var f in SerializedFields(src.GetType()))
				f.SetValue(dst, CopyValue(f.GetValue(src), map, depth));
		}

		// A serialized value as Unity would copy it: references into the copied tree go to their copies,
		// other Unity objects stay shared, arrays, lists and [Serializable] values are copied.
		static object CopyValue(object value, Dictionary<object, object> map, int depth)
		{
			// A null array, List or [Serializable] object stays null in the copy; Unity's
			// serializer gives the clone an empty array or list, or a default-constructed object,
			// instead.
			if (value == null) return null;
			object mapped;
			var obj = value as Object;
			if (obj != null) return map.TryGetValue(obj, out mapped) ? mapped : value;
			var type = value.GetType();
			if (type.IsPrimitive || type.IsEnum || value is string || depth > 10) return value;
			var array = value as Array;
			if (array != null)
			{
				var copy = Array.CreateInstance(type.GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++) copy.SetValue(CopyValue(array.GetValue(i), map, depth + 1), i);
				return copy;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				var list = (IList)Activator.CreateInstance(type);
				foreach (var item in (IList)value) list.Add(CopyValue(item, map, depth + 1));
				return list;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Dictionary<,>))
				return Activator.CreateInstance(type, value);
			if (type.Assembly == engine && type.IsValueType) return value;
			if (!type.IsSerializable || typeof(Delegate).IsAssignableFrom(type)) return value;
			object result = type.IsValueType ? value : (type.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(type) : FormatterServices.GetUninitializedObject(type));
			CopyFields(value, result, map, depth + 1);
			return result;
		}
	}
}
