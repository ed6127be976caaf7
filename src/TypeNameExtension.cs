// The game's type-name helper (missing from src): the C# spelling of a type, as the serializer generator writes it in code.
using System;
using System.Collections.Generic;
using System.Text;

namespace TypeNameExtension
{
    /// <summary>
    /// CSharpName gives the name as it is written in C# source: built-in types by their keyword
    /// (bool, float, string), others with their namespace, nested types joined with dots, generic
    /// types with their arguments (System.Collections.Generic.List&lt;int&gt;) and arrays with
    /// brackets (UnityEngine.Vector3[]).
    /// </summary>
    public static class TypeNameExtensionClass
    {
        private static readonly Dictionary<Type, string> keywords = new Dictionary<Type, string>
        {
            { typeof(bool), "bool" }, { typeof(byte), "byte" }, { typeof(sbyte), "sbyte" },
            { typeof(char), "char" }, { typeof(short), "short" }, { typeof(ushort), "ushort" },
            { typeof(int), "int" }, { typeof(uint), "uint" }, { typeof(long), "long" },
            { typeof(ulong), "ulong" }, { typeof(float), "float" }, { typeof(double), "double" },
            { typeof(decimal), "decimal" }, { typeof(string), "string" }, { typeof(object), "object" },
            { typeof(void), "void" },
        };

        public static string CSharpName(this Type type)
        {
            string keyword;
            if (keywords.TryGetValue(type, out keyword))
                return keyword;
            if (type.IsArray)
                return CSharpName(type.GetElementType()) + "[" + new string(',', type.GetArrayRank() - 1) + "]";
            if (type.IsGenericParameter)
                return type.Name;

            Type[] arguments = type.GetGenericArguments();
            StringBuilder sb = new StringBuilder();
            AppendName(sb, type, arguments, arguments.Length);
            return sb.ToString();
        }

        // Nested types take their share of the generic arguments after their declaring type's.
        private static void AppendName(StringBuilder sb, Type type, Type[] arguments, int argumentCount)
        {
            int ownCount = argumentCount;
            if (type.IsNested)
            {
                int outerCount = type.DeclaringType.GetGenericArguments().Length;
                AppendName(sb, type.DeclaringType, arguments, outerCount);
                sb.Append('.');
                ownCount = argumentCount - outerCount;
            }
            else if (!string.IsNullOrEmpty(type.Namespace))
            {
                sb.Append(type.Namespace).Append('.');
            }

            string name = type.Name;
            int tick = name.IndexOf('`');
            sb.Append(tick >= 0 ? name.Substring(0, tick) : name);
            if (ownCount > 0 && tick >= 0)
            {
                sb.Append('<');
                for (int i = argumentCount - ownCount; i < argumentCount; i++)
                {
                    if (i > argumentCount - ownCount)
                        sb.Append(", ");
                    sb.Append(CSharpName(arguments[i]));
                }
                sb.Append('>');
            }
        }
    }
}
