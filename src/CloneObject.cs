// The game's clone helper (missing from src): the deep copy behind the ICloneable data classes.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

/// <summary>
/// Clone copies an object and, by default, every object, array and list it holds, so the copy
/// shares no plain data with the original. Strings, delegates, types and UnityEngine.Object
/// references (assets, components, GameObjects) are kept as they are, as Unity's own copy of
/// serialized data does. An object reached twice is copied once, so cycles are safe. With deep
/// false the copy is memberwise and shares everything the original holds.
/// </summary>
public static class CloneObject
{
    private static readonly MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

    public static object Clone(object source)
    {
        return Clone(source, true);
    }

    public static object Clone(object source, bool deep)
    {
        if (source == null)
            return null;
        if (!deep)
            return memberwiseClone.Invoke(source, null);
        return Copy(source, new Dictionary<object, object>(new ReferenceComparer()));
    }

    private static object Copy(object value, Dictionary<object, object> copies)
    {
        if (value == null)
            return null;
        Type type = value.GetType();
        if (type.IsPrimitive || type.IsEnum || value is string || value is Delegate || value is Type || value is UnityEngine.Object)
            return value;

        object copy;
        if (!type.IsValueType && copies.TryGetValue(value, out copy))
            return copy;

        Array array = value as Array;
        if (array != null)
        {
            Array arrayCopy = (Array)array.Clone();
            copies[value] = arrayCopy;
            if (!type.GetElementType().IsPrimitive)
            {
                int[] index = new int[array.Rank];
                CopyElements(array, arrayCopy, 0, index, copies);
            }
            return arrayCopy;
        }

        copy = memberwiseClone.Invoke(value, null);
        if (!type.IsValueType)
            copies[value] = copy;
        for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
        {
            foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (field.FieldType.IsPrimitive || field.FieldType.IsEnum)
                    continue;
                field.SetValue(copy, Copy(field.GetValue(value), copies));
            }
        }
        return copy;
    }

    private static void CopyElements(Array source, Array target, int dimension, int[] index, Dictionary<object, object> copies)
    {
        int upper = source.GetUpperBound(dimension);
        for (int i = source.GetLowerBound(dimension); i <= upper; i++)
        {
            index[dimension] = i;
            if (dimension < source.Rank - 1)
                CopyElements(source, target, dimension + 1, index, copies);
            else
                target.SetValue(Copy(source.GetValue(index), copies), index);
        }
    }

    private class ReferenceComparer : IEqualityComparer<object>
    {
        public new bool Equals(object a, object b)
        {
            return ReferenceEquals(a, b);
        }

        public int GetHashCode(object obj)
        {
            return RuntimeHelpers.GetHashCode(obj);
        }
    }
}
